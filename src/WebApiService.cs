using System;
using Xamarin.Forms;
using Newtonsoft.Json;
using RestSharp;
using System.Threading.Tasks;


namespace ussdBoliviaXamarin {
	public class Image {
		public string source { get; set; }
		public string url { get; set; }
	}

	public class Alert {
		public string type { get; set; }
		public string message { get; set; }
	}

	public class RootInternetCall {
		public Image image {get;set;}
		public Alert alert {get;set;}
	}

	public class WebApiService {

		private static string URL = "http://ussd-data.example/web_products/ussdBolivia/data.php";

		public WebApiService() {}

		/// <summary>
		/// Never returns null on a network failure or an HTTP error status. It returns a placeholder
		/// with every field set to "not set" so that callers can read the fields without checking.
		/// </summary>
		public async static Task<RootInternetCall> getInternetRoot () {

			var client =new RestClient (URL);

			var request = new RestRequest();
				request.Method =  Method.GET;
				request.RequestFormat =  DataFormat.Json;
				// The token is sent only if one was saved earlier in the app properties. Otherwise
				// the request goes out without parameters.
				if ( Application.Current.Properties.ContainsKey("token") ) {
					request.AddParameter("token",Application.Current.Properties["token"]);

				}
				// Execute a request asynchronously
				var response =await client.ExecuteTaskAsync (request);
				if ( response.ErrorException != null || !response.IsSuccessful )
				{
					return new RootInternetCall{
						image = new Image{ source = "not set", url = "not set" },
						alert = new Alert{ message = "not set", type = "not set" }};
				}
				// Deserialice Json String
				return JsonConvert.DeserializeObject<RootInternetCall> (response.Content);

		}

	}
}
