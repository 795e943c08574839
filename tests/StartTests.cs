using System.Linq;
using Xamarin.Forms;
using XLabs.Ioc;
using XLabs.Platform.Services;
using Xunit;

namespace ussdBoliviaXamarin.Tests
{
	public class StartTests
	{
		/// <summary>
		/// Lists the titles of the codes whose category belongs to the given telco, in data order.
		/// Single throws if a code's category id is missing or repeated.
		/// </summary>
		static string[] Bundles(int telcoId)
		{
			var data = RootCodesData.getRootClassData();
			return data.codes.Where(c => data.categories.Single(cat => cat.id == c.id_category).id_telco == telcoId).Select(c => c.title).ToArray();
		}

		[Fact]
		public void StartShowsTheHomePageInANavigationPage()
		{
			var home = Phone.Start();
			Assert.IsType<NavigationPage>(Application.Current.MainPage);
			Assert.IsType<HomePage>(home);
			Assert.Equal("Simple Megas", home.Title);
			Assert.Subset(Phone.Texts(home).ToHashSet(), new[] { "Paquetigos", "Paquetes Entel", "@DORBEZA" }.ToHashSet());
			Assert.Contains(Phone.Texts(home), t => t.StartsWith("Esta aplicación funcionará"));
			Assert.NotNull(Resolver.Resolve<IPhoneService>());
		}

		[Fact]
		public void PaquetigosShowsTigoSectionsTwoToARowColouredByPosition()
		{
			Phone.Start();
			Phone.Tap("Paquetigos");
			var page = Phone.Current;
			Assert.Equal("Tigo", page.Title);
			var sections = page.Descendants().OfType<ContentView>().ToList();
			Assert.Equal(new[] { "Hora", "Diarios", "Semanales", "Mensuales" }, sections.Select(s => s.Descendants().OfType<Label>().First().Text));
			for (int i = 0; i < sections.Count; i++)
			{
				var buttons = sections[i].Descendants().OfType<Button>().ToList();
				for (int k = 0; k < buttons.Count; k++)
				{
					// The k-th button fills two columns a row, so k=4 lands at row 2, column 0.
					Assert.Equal(k % 2, Grid.GetColumn(buttons[k]));
					Assert.Equal(k / 2, Grid.GetRow(buttons[k]));
					// The colour is chosen by the section's position on the page, not by the
					// button's position, so every button in one section shares the same colour.
					Assert.Equal(App.rootData.colores[i], buttons[k].BackgroundColor);
				}
			}
			Assert.Equal(Bundles(1), Phone.Texts(page).Where(t => t.Contains(" x Bs ")));
		}

		[Fact]
		public void BothEntelPagesShowTheirBundles()
		{
			Phone.Start();
			Phone.Tap("Paquetes Entel");
			Assert.Equal("Entel", Phone.Current.Title);
			Phone.Tap("Entel Post-Pago");
			Assert.Equal("Entel Post-Pago", Phone.Current.Title);
			// Telco id 2 is checked against the Post-Pago page and id 4 against Pre-Pago.
			Assert.Equal(Bundles(2), Phone.Texts(Phone.Current).Where(t => t.Contains(" x Bs ")));
			Application.Current.MainPage.SendBackButtonPressed();
			Phone.Tap("Entel Pre-Pago");
			Assert.Equal("Entel Pre-Pago", Phone.Current.Title);
			Assert.Equal(Bundles(4), Phone.Texts(Phone.Current).Where(t => t.Contains(" x Bs ")));
		}

		[Fact]
		public void ContactOpensTheTwitterAddress()
		{
			Phone.Start();
			Assert.Contains("https://twitter.com/DORBEZA", Phone.Output(() => Phone.Tap("@DORBEZA")));
		}

		[Fact]
		public void CarrierButtonsTakeNineTenthsOfTheWidth()
		{
			Phone.Start();
			Assert.Equal(360, App.width);
			Assert.Equal(324, Phone.Button("Paquetigos").WidthRequest);
			Assert.Equal(324, Phone.Button("Paquetes Entel").WidthRequest);
			Phone.Tap("Paquetes Entel");
			Assert.Equal(324, Phone.Button("Entel Post-Pago").WidthRequest);
			Assert.Equal(324, Phone.Button("Entel Pre-Pago").WidthRequest);
		}
	}
}
