using System.Linq;
using Xamarin.Forms;
using XLabs.Ioc;
using XLabs.Platform.Device;
using XLabs.Platform.Services;
using Xunit;

namespace ussdBoliviaXamarin.Tests
{
	public class BuyTests
	{
		const string Call = "android.intent.action.CALL tel:*222%23*1*2*1*1*1*1*%23";

		class NoPhoneDevice : IDevice
		{
			public IPhoneService PhoneService => null;
		}

		/// <summary>
		/// Goes from the home page to the Tigo page and returns whatever tapping the bundle prints:
		/// the call intent when it dials, or empty when it does not.
		/// </summary>
		static string Buy()
		{
			Phone.Tap("Paquetigos");
			return Phone.Output(() => Phone.Tap("520 MB x Bs 7"));
		}

		[Fact]
		public void SiDialsTheBundleSavesItAndLeavesANewHomePage()
		{
			var home = Phone.Start();
			Phone.Answer = true;
			Assert.Equal(Call, Buy().Trim());
			Assert.Equal("Esta seguro?", Phone.Alerts.Single().Title);
			Assert.Equal(1, Application.Current.Properties["lastUsedId"]);
			var stack = Phone.Current.Navigation.NavigationStack;
			// A purchase leaves a stack with only one page, and it is a new HomePage, so the
			// recently used section is built afresh.
			Assert.IsType<HomePage>(Assert.Single(stack));
			Assert.NotSame(home, stack[0]);
			var lastView = stack[0].Descendants().OfType<ContentView>().Single();
			Assert.True(lastView.IsVisible);
			Assert.Equal(new[] { "Usado Recientemente", "520 MB x Bs 7" }, Phone.Texts(lastView));
		}

		[Fact]
		public void NoOrNoPhoneDialsNothing()
		{
			Phone.Start();
			Assert.Empty(Buy());
			Assert.False(Application.Current.Properties.ContainsKey("lastUsedId"));
			Assert.Equal("Tigo", Phone.Current.Title);

			// Here the resolver is swapped for a device whose PhoneService is null, so that even a
			// "yes" answer cannot dial.
			var container = new SimpleContainer();
			container.Register<IDevice>(r => new NoPhoneDevice());
			Resolver.SetResolver(container.GetResolver());
			Phone.Answer = true;
			Assert.Empty(Phone.Output(() => Phone.Tap("520 MB x Bs 7")));
			Assert.Equal("Este dispositivo no puede realizar llamadas", Phone.Alerts.Last().Message);
			Assert.False(Application.Current.Properties.ContainsKey("lastUsedId"));
		}

		[Fact]
		public void RebuyAsksAndDialsOnceAfterTwoAppearances()
		{
			Phone.Start();
			Phone.Answer = true;
			Buy();
			Phone.Tap("Paquetigos");
			Application.Current.MainPage.SendBackButtonPressed();
			// This is cleared so that the assertion below counts only the rebuy's confirmation and
			// not the first purchase's.
			Phone.Alerts.Clear();
			Assert.Equal(Call, Phone.Output(() => Phone.Tap("520 MB x Bs 7")).Trim());
			Assert.Single(Phone.Alerts);
		}
	}
}
