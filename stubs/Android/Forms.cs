// Stand-in for Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): Forms.Init and the platform services it sets.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static Android.Content.Context Context { get; private set; }

		public static void Init(Android.Content.Context activity, Android.OS.Bundle bundle)
		{
			Context = activity;
			Device.PlatformServices = new PlatformServices();
			DependencyService.Register<SystemResourcesProvider>();
		}

		class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		}

		class PlatformServices : IPlatformServices
		{
			public bool IsInvokeRequired => false;
			public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
			public string RuntimePlatform => Device.Android;

			/// <summary>
			/// Runs the action at once on the calling thread, whereas the real service posts it to
			/// the UI thread's queue.
			/// </summary>
			public void BeginInvokeOnMainThread(Action action) => action();
			public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
			/// <summary>
			/// Only prints the address, where Android would open it in another app.
			/// </summary>
			public void OpenUriAction(Uri uri) => Console.WriteLine(uri);
			public IIsolatedStorageFile GetUserStoreForApplication() => new UserStore();
			/// <summary>
			/// Every view measures 100 by 40 whatever the constraints are, unlike a real renderer,
			/// which measures the native control.
			/// </summary>
			public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 40));

			public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
			{
				switch (size)
				{
					case NamedSize.Micro: return 10;
					case NamedSize.Small: return 12;
					case NamedSize.Medium: return 16;
					case NamedSize.Large: return 20;
					default: return 14;
				}
			}

			public Ticker CreateTicker() => throw new NotImplementedException();
			public string GetHash(string input) => throw new NotImplementedException();
			public string GetMD5Hash(string input) => throw new NotImplementedException();
			public Color GetNamedColor(string name) => throw new NotImplementedException();
			public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotImplementedException();
			public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotImplementedException();
			public void QuitApplication() => throw new NotImplementedException();
		}

		/// <summary>
		/// The app's private storage, kept in a folder under the machine's temporary folder.
		/// </summary>
		class UserStore : IIsolatedStorageFile
		{
			readonly string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ussdBoliviaXamarin")).FullName;

			string Full(string path) => Path.Combine(root, path);

			public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));
			public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
			public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
			public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
		}
	}
}
