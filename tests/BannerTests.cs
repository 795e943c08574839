using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xunit;

namespace ussdBoliviaXamarin.Tests
{
	public class BannerTests : IDisposable
	{
		const string Source = "http://ussd-data.example/banner.png";
		const string Url = "http://ussd-data.example/promo.html";

		readonly string dataFile = Path.GetTempFileName();
		readonly IWebProxy proxy = WebRequest.DefaultWebProxy;
		readonly HttpListener service;

		public BannerTests()
		{
			service = UssdData.DataService.Start("http://*:8090/", dataFile);
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:8090");
		}

		public void Dispose()
		{
			service.Close();
			WebRequest.DefaultWebProxy = proxy;
			File.Delete(dataFile);
		}

		/// <summary>
		/// Starts the app with the given data served, and waits until the home page has read it.
		/// </summary>
		Page Start(string url, string type, string message)
		{
			File.WriteAllText(dataFile, JsonConvert.SerializeObject(new { image = new { source = Source, url }, alert = new { type, message } }));
			Appear(() => Phone.Start(), service.IsListening ? message : "not set");
			return Phone.Current;
		}

		/// <summary>
		/// Makes the home page appear and waits until it has shown the notice that the service answered,
		/// and not a late answer to an earlier page.
		/// </summary>
		static void Appear(Action appear, string message)
		{
			App.rootInternetCall = null;
			appear();
			Assert.True(SpinWait.SpinUntil(() => App.rootInternetCall?.alert.message == message, 10000));
			Thread.Sleep(50);
		}

		static Xamarin.Forms.Image Banner(Page home) => home.Descendants().OfType<Xamarin.Forms.Image>().Single();

		// The notice is the first label under the page, above the contact text.
		static Label Notice(Page home) => home.Descendants().OfType<Label>().First();

		[Fact]
		public void BannerAndNoticeShowAndOneTapOpensTheLinkOnceAfterTwoAppearances()
		{
			var home = Start(Url, "normal", "Aviso");
			Assert.True(Banner(home).IsVisible);
			Assert.Equal(Source, ((UriImageSource)Banner(home).Source).Uri.ToString());
			Assert.True(Notice(home).IsVisible);
			Assert.Equal("Aviso", Notice(home).Text);

			Phone.Tap("Paquetigos");
			Appear(() => Application.Current.MainPage.SendBackButtonPressed(), "Aviso");
			var output = Phone.Output(() => Banner(home).GestureRecognizers.OfType<TapGestureRecognizer>().ToList().ForEach(g => g.SendTapped(Banner(home))));
			Assert.Equal(Url, output.Trim());
		}

		[Fact]
		public void NoticeColourFollowsItsType()
		{
			Assert.Equal(Color.White, Notice(Start(Url, "normal", "Aviso")).TextColor);
			Assert.Equal(Color.FromHex("#f39c12"), Notice(Start(Url, "warning", "Aviso")).TextColor);
			Assert.Equal(Color.FromHex("#c0392b"), Notice(Start(Url, "alert", "Aviso")).TextColor);
		}

		[Fact]
		public void NotSetErrorStatusOrUnreachableLeavesBothHiddenAndThePageWorks()
		{
			var home = Start("not set", "normal", "not set");
			Assert.False(Banner(home).IsVisible);
			Assert.False(Notice(home).IsVisible);

			// An error status with a page that is not JSON, after a banner was shown: its tap does nothing.
			home = Start(Url, "normal", "Aviso");
			Phone.Tap("Paquetigos");
			service.Prefixes.Add("http://*:8090/x/");
			service.Prefixes.Remove("http://*:8090/");
			Appear(() => Application.Current.MainPage.SendBackButtonPressed(), "not set");
			Assert.Empty(Phone.Output(() => Banner(home).GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(Banner(home))));

			service.Stop();
			home = Start(Url, "normal", "Aviso");
			Assert.False(Banner(home).IsVisible);
			Assert.False(Notice(home).IsVisible);
			Phone.Tap("Paquetigos");
			Assert.Equal("Tigo", Phone.Current.Title);
		}
	}
}
