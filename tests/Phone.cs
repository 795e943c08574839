using System;
using System.IO;
using System.Linq;
using Xamarin.Forms;

namespace ussdBoliviaXamarin.Tests
{
	/// <summary>
	/// Starts the app as the device does and reaches its current page.
	/// </summary>
	static class Phone
	{
		public static Page Start()
		{
			StandInDevice.Screen.Launch();
			return Current;
		}

		public static Page Current => ((NavigationPage)Application.Current.MainPage).CurrentPage;

		public static Button Button(string text) => Current.Descendants().OfType<Button>().First(b => b.Text == text);

		public static void Tap(string text) => Button(text).SendClicked();

		public static string Output(Action action)
		{
			var old = Console.Out;
			var output = new StringWriter();
			Console.SetOut(output);
			try
			{
				action();
			}
			finally
			{
				Console.SetOut(old);
			}
			return output.ToString();
		}
	}
}
