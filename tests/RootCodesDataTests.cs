/*
 * Checks that the built-in code data links up: every code's category exists, every category's
 * telco exists, and no telco has more categories than there are colours. The assembly-wide
 * attribute runs tests one at a time, since they share the app's static state.
 */
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ussdBoliviaXamarin.Tests
{
	public class RootCodesDataTests
	{
		[Fact]
		public void EveryIdNamesAnEntryAndNoTelcoOutrunsTheColours()
		{
			var data = RootCodesData.getRootClassData();
			Assert.All(data.codes, c => Assert.Contains(data.categories, cat => cat.id == c.id_category));
			Assert.All(data.categories, cat => Assert.Contains(data.telcos, t => t.id == cat.id_telco));
			Assert.All(data.telcos, t => Assert.True(data.categories.Count(cat => cat.id_telco == t.id) <= data.colores.Count, t.title));
		}
	}
}
