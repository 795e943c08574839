/*
 * Android entry point that boots Xamarin.Forms, wires the XLabs resolver, then starts the shared
 * App. It also supplies the platform dialer that shared pages reach through DependencyService as
 * IPhoneCallAction.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Xamarin;

using Xamarin.Forms;
using XLabs.Platform.Device;
using XLabs.Forms;
using XLabs.Ioc;
[assembly: Dependency(typeof(ussdBoliviaXamarin.Droid.PhoneCallAction_Android))]
namespace ussdBoliviaXamarin.Droid
{
    [Activity( Label = "Simple Megas", Icon = "@drawable/icon", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation )]
	public class MainActivity : XFormsApplicationDroid
	{
		protected override void OnCreate ( Bundle bundle )
		{
			base.OnCreate ( bundle );

			// Forms must be initialised before any Forms page or DependencyService lookup is
			// created, so it comes first.
			Forms.Init ( this, bundle );
			var container = new SimpleContainer ();
			container.Register<IDevice> ( t => AndroidDevice.CurrentDevice );
			// This factory resolves IDevice from the same container, so the IDevice registration
			// must exist for it to work.
			container.Register<XLabs.Platform.Services.IPhoneService> ( t => t.Resolve<IDevice> ().PhoneService );
			// The resolver is set before App is built, because HomePage calls Resolver.Resolve
			// from its button handler.
			Resolver.SetResolver ( container.GetResolver () );
			LoadApplication ( new App () );
		}
	}

    public class PhoneCallAction_Android: Java.Lang.Object, IPhoneCallAction
	{
		public PhoneCallAction_Android ()
		{
		}

		public void CallNumber ( string phone )
		{
			// The code is appended to "tel:" unescaped, so characters such as * and # reach the
			// dialer as given.
			var uri = Android.Net.Uri.Parse ( "tel:" + phone );
			// ActionCall starts the call directly instead of only opening the dialer with the
			// number filled in.
			var intent = new Intent ( Intent.ActionCall );
			intent.SetData ( uri );
			Forms.Context.StartActivity ( intent );
		}
	}
}
