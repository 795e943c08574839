// Stand-in for the data service at ussd-data.example: answers GET /web_products/ussdBolivia/data.php with its data file, read on each request.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UssdData
{
	public static class DataService
	{
		const string DataPath = "/web_products/ussdBolivia/data.php";

		/// <summary>
		/// Usage: ussd-data DATA_FILE. Serves on port 8089 until the process ends.
		/// </summary>
		static void Main(string[] args)
		{
			Start("http://*:8089/", args[0]);
			Console.WriteLine("ussd-data: serving " + args[0] + " on port 8089");
			Thread.Sleep(Timeout.Infinite);
		}

		public static HttpListener Start(string prefix, string dataFile)
		{
			var listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			Serve(listener, dataFile);
			return listener;
		}

		static async void Serve(HttpListener listener, string dataFile)
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await listener.GetContextAsync();
				}
				catch (Exception) when (!listener.IsListening)
				{
					return;
				}
				var response = context.Response;
				if (context.Request.HttpMethod == "GET" && context.Request.Url.AbsolutePath == DataPath)
				{
					var body = File.ReadAllBytes(dataFile);
					response.ContentType = "application/json";
					response.OutputStream.Write(body, 0, body.Length);
				}
				else
					response.StatusCode = 404;
				response.Close();
			}
		}
	}
}
