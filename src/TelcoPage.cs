/*
 * Shows one telco's packages: for each category owned by the telco it adds a titled panel with a
 * two-column grid of round buttons, one per code. Pressing a button asks for confirmation, records
 * the code id under "lastUsedId" in the application properties, has the platform dial the code,
 * then resets navigation so a fresh HomePage is the only page left.
 */
using System;
using System.Linq;

using Xamarin.Forms;

namespace ussdBoliviaXamarin {
	public class TelcoPage : ContentPage {

		public TelcoPage (int telcoId) {
			// First() throws if no telco has this id, so callers must pass an id from
			// RootCodesData.
			Title = (from t in App.rootData.telcos where t.id == telcoId select t).First ().title;
			this.BackgroundColor = Color.FromHex ("#303d4f");

			var categories = (from t in App.rootData.categories where t.id_telco == telcoId select t).ToList ();

			ScrollView sv = new ScrollView ();
			StackLayout mainLayout = new StackLayout { Spacing = 10 };

			int iC = 0;
			foreach (var cat in categories) {
				// iC counts categories, so the first category gets colores[0], the second
				// colores[1], and so on.
				var esteColor = App.rootData.colores [iC];
				iC++;

				ContentView cVItem = new ContentView {BackgroundColor = Color.FromHex ("#223042") };

				var esteLayout = new StackLayout ();
				var labelTitle = new Label {
					Text = cat.title,
					TextColor = Color.White,
					FontAttributes = FontAttributes.Bold,
					FontSize = Device.GetNamedSize (NamedSize.Large, typeof(Label)),
					XAlign = TextAlignment.Center
				};

				esteLayout.Children.Add (labelTitle);
				var grid = new Grid { Padding = new Thickness (2), ColumnSpacing = 5, RowSpacing = 10 };
					grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });
					grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });
					
				esteLayout.Children.Add (grid);

				int iButton = 1;
				int iButtonX = 0;
				int iButtonY = 0;

				var codes = (from t in App.rootData.codes where t.id_category == cat.id select t).ToList ();

				foreach (var code in codes) {

					var btnCode = new Button {
						BackgroundColor = esteColor,
						TextColor = Color.White,
						FontAttributes = FontAttributes.Bold,
						WidthRequest = 120,
						HeightRequest = 120,
						BorderRadius = 60, 
						Text = code.title,
						HorizontalOptions = LayoutOptions.Center,
						VerticalOptions = LayoutOptions.Center
					};

					btnCode.Clicked += async (object sender, EventArgs e) => {

						var device = XLabs.Ioc.Resolver.Resolve<XLabs.Platform.Device.IDevice> ();
						if (device.PhoneService != null) {
							// The dialog resolves to true only when "Si" is chosen; on "No"
							// nothing is stored or dialled.
							if ( await DisplayAlert("Esta seguro?","Usted comprará el paquete " + code.title + ". Continuar?","Si","No") ) {

								Application.Current.Properties["lastUsedId"] = code.id;

								Xamarin.Forms.DependencyService.Get<IPhoneCallAction>().CallNumber(code.code);
								// Inserting HomePage below the current root and then popping to
								// root makes that new HomePage the root, discarding this page and
								// EntelExtraPage.
								Navigation.InsertPageBefore(new HomePage(), Navigation.NavigationStack.First());
								await Navigation.PopToRootAsync();
							}
						} else {
							await DisplayAlert("Error","Este dispositivo no puede realizar llamadas","OK");
						}

					};

					// Odd buttons take the left column and step right; even buttons take the right
					// column and start a new row, so buttons 1, 2, 3 land at (0,0), (1,0), (0,1).
					if (iButton % 2 == 0) {
						grid.Children.Add (btnCode, iButtonX, iButtonY);
						iButtonY++;
						iButtonX = 0;
					} else {
						grid.Children.Add (btnCode, iButtonX, iButtonY);
						iButtonX++;
					}

					iButton++;
				}

				cVItem.Content = esteLayout;
				mainLayout.Children.Add (cVItem);
			}

			sv.Content = mainLayout;
			Content = sv;
		}
	}
}
