// Stand-in for the Android platform (Mono.Android): only the types and members that MainActivity uses.
using System;

namespace Java.Lang
{
	public class Object
	{
	}
}

namespace Android.OS
{
	public class Bundle
	{
	}
}

namespace Android.Net
{
	public class Uri
	{
		readonly string text;

		Uri(string text)
		{
			this.text = text;
		}

		public static Uri Parse(string uriString)
		{
			return new Uri(uriString);
		}

		public override string ToString()
		{
			return text;
		}
	}
}

namespace Android.Content
{
	public class Intent
	{
		public const string ActionCall = "android.intent.action.CALL";

		public Intent(string action)
		{
			Action = action;
		}

		public string Action { get; }
		public Android.Net.Uri Data { get; private set; }

		public void SetData(Android.Net.Uri data)
		{
			Data = data;
		}
	}

	/// <summary>
	/// Starting an activity is the device's work: the stand-in prints the intent it would start.
	/// </summary>
	public class Context : Java.Lang.Object
	{
		public void StartActivity(Intent intent)
		{
			Console.WriteLine(intent.Action + " " + intent.Data);
		}
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges
	{
		Orientation = 0x80,
		ScreenSize = 0x400,
	}
}

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public bool MainLauncher { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	public class Activity : Android.Content.Context
	{
		/// <summary>
		/// The body is empty here, whereas Android's own Activity.OnCreate must be reached through
		/// base.OnCreate, or the platform throws SuperNotCalledException.
		/// </summary>
		protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
		{
		}

		internal void PerformCreate(Android.OS.Bundle savedInstanceState)
		{
			OnCreate(savedInstanceState);
		}
	}
}

namespace Android.Runtime
{
}

namespace Android.Views
{
}

namespace Android.Widget
{
}
