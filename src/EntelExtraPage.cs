/*
 * Builds the Entel menu screen: two full-width buttons in a scrolling column, each opening a
 * TelcoPage for one Entel plan type. The ids passed to TelcoPage must match telco ids in
 * RootCodesData, because TelcoPage looks up its title, categories and codes by that id.
 */
using System;

using Xamarin.Forms;

namespace ussdBoliviaXamarin {
	public class EntelExtraPage : ContentPage {
		public EntelExtraPage() {
			Title="Entel";
			this.BackgroundColor = Color.FromHex ("#303d4f");

			ScrollView sv = new ScrollView ();

			StackLayout mainLayout = new StackLayout { Padding = new Thickness(0,50,0,4), Spacing = 20 };

			var postPago = new Button {
				TextColor = Color.White,
				FontSize=Device.GetNamedSize(NamedSize.Large,typeof(Button)),
				BackgroundColor = Color.FromHex("#dc1447"),
				HorizontalOptions = LayoutOptions.Center,
				MinimumHeightRequest = 90,
				Text="Entel Post-Pago",
				FontAttributes = FontAttributes.Bold,
				BorderRadius = 20,
				Image = "entel.png",
				WidthRequest = App.width*0.9
			};
			mainLayout.Children.Add (postPago);
			// Id 2 is the "Entel Post-Pago" telco, whose categories are 5 and 6 in RootCodesData.
			postPago.Clicked += async(object sender, EventArgs e) => {
				await Navigation.PushAsync(new TelcoPage(2));
			};

			Button prePago = new Button {
				TextColor = Color.White,
				FontSize=Device.GetNamedSize(NamedSize.Large,typeof(Button)),
				BackgroundColor = Color.FromHex("#dc1447"),
				HorizontalOptions = LayoutOptions.Center,
				MinimumHeightRequest = 90,
				Text="Entel Pre-Pago",
				FontAttributes = FontAttributes.Bold,
				BorderRadius = 20,
				Image = "entel.png",
				WidthRequest = App.width*0.9
			};
			mainLayout.Children.Add (prePago);

			// Id 4 is the "Entel Pre-Pago" telco, which owns categories 7 and 8.
			prePago.Clicked += async(object sender, EventArgs e) => {
				await Navigation.PushAsync(new TelcoPage(4));
			};

			sv.Content = mainLayout;
			Content = sv;


		}
	}
}
