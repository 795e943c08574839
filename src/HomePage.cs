/*
 * Builds the landing page: Tigo and Entel buttons that open their own pages, a hidden "recently
 * used" box, and a hidden banner and notice that a web call can fill in. Each time the page
 * appears, getInternetData loads the local code lists into App.rootData and reveals the recent box
 * when a saved id exists. It then awaits the remote answer into App.rootInternetCall, which both
 * the banner and the tap handler read. The recent button confirms, then dials the saved code
 * through the platform call action.
 */
using System;
using System.Threading.Tasks;
using XLabs.Ioc;
using XLabs.Platform.Device;
using XLabs.Platform.Services;
using Xamarin.Forms;
using System.Linq;
using Xamarin;

namespace ussdBoliviaXamarin
{
	public class HomePage:ContentPage
	{
		/// <summary>
		/// Root column inside the scroll view; its top padding is 90 by default and drops to 30
		/// once a banner is shown.
		/// </summary>
		StackLayout stacklay;
		Xamarin.Forms.Image ads;
		Label message;
		ContentView lastView;
		StackLayout contentStack;
		Label lastused;
		Button lastUsedButton;
		Button entel;
		Button tigo;
		/// <summary>
		/// Set only in getInternetData, and only when a saved id exists.
		/// </summary>
		Code lastUsedCode;

		public HomePage()
		{
			// Children go in this order: banner, recent box, Tigo, Entel, notice, contact text,
			// contact button.
			stacklay = new StackLayout()
			{
				Spacing = 20,
				Padding = new Thickness(0, 90, 0, 4)
			};

			ads = new Xamarin.Forms.Image()
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Aspect = Aspect.AspectFit,
                IsVisible = false,
			};
			var tapGestureRecognizer = new TapGestureRecognizer();
			tapGestureRecognizer.Tapped += adsGesture;
			ads.GestureRecognizers.Add(tapGestureRecognizer);

			message = new Label()
			{
				FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
				XAlign = TextAlignment.Center,
				YAlign = TextAlignment.Center,
				FontAttributes = FontAttributes.Bold,
				IsEnabled = false,
				IsVisible = false,
			};

			lastView = new ContentView()
			{
                BackgroundColor = Color.FromHex("#223042"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				IsEnabled = false,
				IsVisible = false,
			};
				
			contentStack = new StackLayout ()
			{
				Padding= new Thickness(10)
			};

			lastused = new Label () {
				Text = "Usado Recientemente",
				TextColor = Color.White,
				FontSize = Device.GetNamedSize (Xamarin.Forms.NamedSize.Large, typeof(Xamarin.Forms.Label)),
				FontAttributes = Xamarin.Forms.FontAttributes.Bold,
				XAlign = TextAlignment.Center,
			};

            lastUsedButton = new Button()
            {
                BackgroundColor = Color.FromHex("cfa400"),
				BorderRadius = 50,
            };

			entel = new Xamarin.Forms.Button()
			{
				TextColor = Color.White,
				FontSize = Device.GetNamedSize (Xamarin.Forms.NamedSize.Large, typeof (Xamarin.Forms.Button)),
				BackgroundColor = Color.FromHex("#dc1447"),
				HorizontalOptions = LayoutOptions.Center,
				MinimumHeightRequest = 90,
				Text = "Paquetes Entel",
				FontAttributes = Xamarin.Forms.FontAttributes.Bold,
				BorderRadius = 20,
				Image = "entel.png",
			};

			tigo = new Xamarin.Forms.Button()
			{
				TextColor = Color.White,
				FontSize = Device.GetNamedSize (Xamarin.Forms.NamedSize.Large, typeof (Xamarin.Forms.Button)),
				BackgroundColor = Color.FromHex("#007fd1"),
				HorizontalOptions = LayoutOptions.Center,
				MinimumHeightRequest = 90,
				Text = "Paquetigos",
				FontAttributes = Xamarin.Forms.FontAttributes.Bold,
				BorderRadius = 20,
				Image = "tigo.png",
			};

			Title = "Simple Megas";
            BackgroundColor = Color.FromHex("#303d4f");
				

			ScrollView scrollview = new ScrollView();
			stacklay.Children.Add (ads);
			stacklay.Children.Add (lastView);

			contentStack.Children.Add (lastused);
			contentStack.Children.Add (lastUsedButton);

			lastView.Content = contentStack;


			stacklay.Children.Add (tigo);
			stacklay.Children.Add (entel);
			stacklay.Children.Add (message);

			Label TxContacto = new Label () {
				Text = "Esta aplicación funcionará siempre y cuando las compañías de telecomunicación no cambien ciertos códigos. \n Si notas que el paquete comprado no es el correcto no dudes en avisarnos para solucionarlo. \nContactanos en twiter presionando el boton de abajo",
				TextColor = Color.White,
				FontSize = Device.GetNamedSize (Xamarin.Forms.NamedSize.Micro, typeof(Xamarin.Forms.Label)),
				XAlign = TextAlignment.Center,
				VerticalOptions = LayoutOptions.EndAndExpand
			};
			stacklay.Children.Add (TxContacto);

			Button Contacto = new Button () {
				Text = "@DORBEZA",
				TextColor = Color.White,
				BackgroundColor = Color.FromHex ("#00aced"),
				WidthRequest = 100,
				HeightRequest = 100,
				BorderRadius = 50,
				VerticalOptions = LayoutOptions.End,
				HorizontalOptions= LayoutOptions.Center
			};
			Contacto.Clicked += (object sender, EventArgs e) => {
				Xamarin.Forms.Device.OpenUri (new System.Uri ("https://twitter.com/DORBEZA"));
			};
			stacklay.Children.Add (Contacto);


			scrollview.Content = stacklay;
			this.Content = scrollview;
			// Tigo opens TelcoPage with 1, while Entel opens its own page class.
			tigo.Clicked +=  delegate 
			{
					Navigation.PushAsync (new TelcoPage (1));
				
			};

			entel.Clicked +=  delegate 
			{
				Navigation.PushAsync (new EntelExtraPage ());
			};
                // This button is only visible after getInternetData has set lastUsedCode, because
                // its box starts hidden and is shown in the same branch that fills that field.
                lastUsedButton.Clicked += async delegate
                {
                    var device = Resolver.Resolve<XLabs.Platform.Device.IDevice>();
                    if (device.PhoneService != null)
                    {
                        // Dialling goes ahead only when the user answers "Si"; "No" returns
                        // without action.
                        if (await DisplayAlert("Esta seguro?", "Usted comprará el paquete " + lastUsedCode.title + ". Continuar?", "Si", "No"))
                        {
                            DependencyService.Get<IPhoneCallAction>().CallNumber(lastUsedCode.code);
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        await DisplayAlert("Error", "Este dispositivo no puede realizar llamadas", "OK");
                    }
                };
		}
        /// <summary>
        /// Local data is loaded and the recent box set up before the first await, so that part does
        /// not wait on the network.
        /// </summary>
        public async Task getInternetData()
        {
			App.rootData = RootCodesData.getRootClassData();
            if (App.Current.Properties.ContainsKey("lastUsedId"))
            {
				lastView.IsEnabled = true;
                lastView.IsVisible = true;
                // The cast assumes the stored property is a boxed int.
                int id = (int)App.Current.Properties["lastUsedId"];
                lastUsedCode = App.rootData.codes.Where(t => t.id == id).First();
                lastUsedButton.Text = lastUsedCode.title;
            }
			// Every later check reads the fresh answer. The banner and notice are only switched
			// on, never off, so a later "not set" leaves an earlier banner on screen.
			App.rootInternetCall = await WebApiService.getInternetRoot();
			// "not set" is the marker for no banner; any other value means image.source holds the
			// picture address.
			if (App.rootInternetCall.image.url != "not set")
			{
				ads.Source = new UriImageSource()
				{
					CachingEnabled = true,
					CacheValidity = new System.TimeSpan(30, 0, 0, 0),
					Uri = new Uri(App.rootInternetCall.image.source),
				};
				ads.IsVisible = true;
				// Top padding drops from 90 to 30, because the banner now fills the space above
				// the buttons.
				stacklay.Padding = new Thickness(0, 30, 0, 4);

			}

			if (App.rootInternetCall.alert.message != "not set")
			{
				message.IsVisible = true;
				message.IsEnabled = true;
				message.Text = App.rootInternetCall.alert.message;
				// Any other type keeps the label's default text color.
				switch (App.rootInternetCall.alert.type)
				{
                    case "normal":
                        message.TextColor = Color.White;
                    break;
					case "warning":
                        message.TextColor = Color.FromHex("#f39c12");
						break;
					case "alert":
                        message.TextColor = Color.FromHex("#c0392b");
						break;
				}
			}
		}

		protected override void OnAppearing()
		{
			// Runs again every time the page appears, such as when returning from a telco page.
			// Any exception ends up in the faulted task, and this continuation runs only on fault
			// and does nothing with it.
			getInternetData().ContinueWith(delegate {
				
			}, TaskContinuationOptions.OnlyOnFaulted);
			base.OnAppearing();

		}
		void adsGesture(object sender, EventArgs e)
		{
			// The tap opens image.url, while the banner picture itself comes from image.source; a
			// banner left from an earlier answer does nothing once the latest says "not set".
			if (App.rootInternetCall.image.url != "not set")
				Xamarin.Forms.Device.OpenUri(new System.Uri(App.rootInternetCall.image.url));
		}

        /// <summary>
        /// Sizes are copied to App so other pages can use them; for example, a width of 400 gives
        /// each telco button a width of 360.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
			App.width = width;
			App.height = height;
			entel.WidthRequest = width * .9;
			tigo.WidthRequest = width * .9;
			// Setting the minimum to the page height lets EndAndExpand push the contact block to
			// the bottom on short content.
			stacklay.MinimumHeightRequest = height;
        }

    }
}
