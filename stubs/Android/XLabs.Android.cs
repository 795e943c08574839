// Stand-in for XLabs' Android parts (XLabs.Forms, XLabs.Platform.Droid): only the members that MainActivity uses.
using Xamarin.Forms;

namespace XLabs.Forms
{
	public class XFormsApplicationDroid : Android.App.Activity
	{
		protected void LoadApplication(Application application)
		{
			StandInDevice.Screen.Load(application);
		}
	}
}

namespace XLabs.Platform.Device
{
	public class AndroidDevice : IDevice
	{
		class AndroidPhoneService : XLabs.Platform.Services.IPhoneService
		{
		}

		public static IDevice CurrentDevice { get; } = new AndroidDevice();

		public XLabs.Platform.Services.IPhoneService PhoneService { get; } = new AndroidPhoneService();
	}
}
