using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ussdBoliviaXamarin.Tests
{
	/// <summary>
	/// Starts the app as the device does and reaches its current page.
	/// </summary>
	static class Phone
	{
		/// <summary>
		/// The alerts shown since the app started; each is answered with Answer as it comes.
		/// </summary>
		public static readonly List<AlertArguments> Alerts = new List<AlertArguments>();
		public static bool Answer;

		static Phone()
		{
			MessagingCenter.Subscribe<Page, AlertArguments>(Alerts, Page.AlertSignalName, (page, alert) => {
				Alerts.Add(alert);
				alert.SetResult(Answer);
			});
		}

		public static Page Start()
		{
			Alerts.Clear();
			Answer = false;
			StandInDevice.Screen.Launch();
			return Current;
		}

		public static Page Current => ((NavigationPage)Application.Current.MainPage).CurrentPage;

		public static Button Button(string text) => Current.Descendants().OfType<Button>().First(b => b.Text == text);

		public static string[] Texts(Element element) => element.Descendants().Select(e => (e as Label)?.Text ?? (e as Button)?.Text).Where(t => t != null).ToArray();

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
