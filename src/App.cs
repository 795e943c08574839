using System;
using Xamarin.Forms;


namespace ussdBoliviaXamarin
{
	public class App : Application
	{
		public App ()
		{
			// The root page of your application
			MainPage = new NavigationPage (new HomePage())
			{
				BarTextColor = Color.White,
				BarBackgroundColor = Color.FromHex("3c63e0"),
			};
		}

		protected override void OnStart ()
		{
			// Handle when your app starts
		}

		protected override void OnSleep ()
		{
			// Handle when your app sleeps
		}

		protected override void OnResume ()
		{
			// Handle when your app resumes
		}

		/// <summary>
		/// These static fields are shared across pages; rootInternetCall and rootData stay null
		/// until the home page loads them.
		/// </summary>
		public static Random rnd = new Random();
        public static RootInternetCall rootInternetCall;
        public static RootCodesClass rootData;
        /// <summary>
        /// The width and height are set whenever the home page is sized.
        /// </summary>
        public static double width;
        public static double height;
	}
}
