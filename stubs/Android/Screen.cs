// Stand-in for the Android device and its display: it launches the MainLauncher activity and shows the app as text, taking taps from typed lines.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace StandInDevice
{
	public static class Screen
	{
		static readonly object subscriber = new object();
		static NavigationPage navigation;
		static Page shown;
		static AlertArguments alert;

		static Screen()
		{
			MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, (page, args) => alert = args);
		}

		static void Main()
		{
			Launch();
			Draw();
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				if (alert != null)
					Answer(line);
				else if (line == "back")
				{
					// At the root the back key closes the app, as it does on Android.
					if (!navigation.SendBackButtonPressed())
						return;
				}
				else
					Tap(line);
				Draw();
			}
		}

		/// <summary>
		/// Creates the activity marked MainLauncher and calls its OnCreate, as Android does when the app is started.
		/// </summary>
		public static void Launch()
		{
			var launcher = typeof(Screen).Assembly.GetTypes().First(t => t.GetCustomAttribute<Android.App.ActivityAttribute>()?.MainLauncher == true);
			((Android.App.Activity)Activator.CreateInstance(launcher)).PerformCreate(null);
		}

		/// <summary>
		/// Takes the loaded app's pages, as a renderer does, and shows its current page.
		/// </summary>
		public static void Load(Application application)
		{
			shown = null;
			alert = null;
			navigation = (NavigationPage)application.MainPage;
			navigation.PropertyChanged += (sender, e) => {
				if (e.PropertyName == NavigationPage.CurrentPageProperty.PropertyName)
					Show();
			};
			Show();
		}

		static void Show()
		{
			var page = navigation.CurrentPage;
			if (page == shown)
				return;
			shown?.SendDisappearing();
			shown = page;
			page.IsPlatformEnabled = true;
			page.Layout(new Rectangle(0, 0, 360, 640));
			page.SendAppearing();
		}

		static void Draw()
		{
			Console.WriteLine("----");
			Console.WriteLine(shown.Title);
			foreach (var text in Visible(shown).Select(Text).Where(t => t != null))
				Console.WriteLine(text);
			if (alert != null)
				Console.WriteLine(string.Join(Environment.NewLine, new[] { "** " + alert.Title, alert.Message, alert.Accept, alert.Cancel }.Where(t => t != null)));
		}

		static void Answer(string line)
		{
			var answered = alert;
			if (line != answered.Accept && line != answered.Cancel)
				return;
			alert = null;
			answered.SetResult(line == answered.Accept);
		}

		static void Tap(string line)
		{
			var target = Visible(shown).FirstOrDefault(e => (e is Button || e is Image) && Text(e) == line);
			if (target is Button button)
				button.SendClicked();
			else if (target is Image image)
				foreach (var tap in image.GestureRecognizers.OfType<TapGestureRecognizer>())
					tap.SendTapped(image);
		}

		/// <summary>
		/// The visible elements under parent, in page order; a hidden element hides what it holds.
		/// </summary>
		static IEnumerable<Element> Visible(Element parent)
		{
			foreach (var child in parent.LogicalChildren)
				if (!(child is VisualElement view) || view.IsVisible)
				{
					yield return child;
					foreach (var descendant in Visible(child))
						yield return descendant;
				}
		}

		static string Text(Element element)
		{
			if (element is Label label)
				return label.Text;
			if (element is Button button)
				return button.Text;
			return (element as Image)?.Source is UriImageSource source ? source.Uri.ToString() : null;
		}
	}
}
