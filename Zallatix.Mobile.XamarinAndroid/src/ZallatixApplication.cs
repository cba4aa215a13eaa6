using System;

using Android.App;
using Android.Runtime;

using Google.Analytics.Tracking;

using Zallatix.Mobile.Core;
using Zallatix.Mobile.XamarinAndroid.Helpers;

namespace Zallatix.Mobile.XamarinAndroid
{
	/// <summary>
	/// Starts the core before any activity runs and holds what every screen shares: the data
	/// helper, the blog id, the version name and the two themes.
	/// </summary>
	[Application (Label = "@string/appName", Icon = "@drawable/ic_launcher_melronor", Theme = "@style/Theme.Zallatix.Light")]
	public class ZallatixApplication : Application
	{
		public static DataHelper DataHelper {
			get;
			private set;
		}

		/// <summary>
		/// The blog id sent to the API, from the string resource "blog".
		/// </summary>
		public static string Blog {
			get;
			private set;
		}

		/// <summary>
		/// The manifest's version name; it labels the analytics events.
		/// </summary>
		public static string VersionName {
			get;
			private set;
		}

		/// <summary>
		/// The style ids stored under "Android.Theme".
		/// </summary>
		public static class Themes
		{
			public const int LightTheme = Resource.Style.Theme_Zallatix_Light;
			public const int DarkTheme = Resource.Style.Theme_Zallatix_Dark;
		}

		private AndroidCoreInitializer coreInitializer;

		public ZallatixApplication (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The core must be started before DataHelper is created, since the lists read the
		/// settings and the cache through it.
		/// </summary>
		public override void OnCreate ()
		{
			base.OnCreate ();

			Blog = this.GetString (Resource.String.blog);
			VersionName = this.PackageManager.GetPackageInfo (this.PackageName, 0).VersionName;

			this.coreInitializer = new AndroidCoreInitializer (this);
			this.coreInitializer.Start ();

			DataHelper = new DataHelper ();
		}

		/// <summary>
		/// Style ids change between builds, so a stored id that is neither of the two themes is
		/// reset to the light theme before an activity reads it.
		/// </summary>
		public static void SolveThemeBug ()
		{
			int currentTheme = CoreSettings.SettingsProvider.GetValue ("Android.Theme", Themes.LightTheme);

			if (currentTheme != Themes.LightTheme && currentTheme != Themes.DarkTheme) {
				CoreSettings.SettingsProvider.SaveValue ("Android.Theme", Themes.LightTheme);
			}
		}

		public static void SendEvent (string category, string action, string label)
		{
			var tracker = EasyTracker.GetInstance (Application.Context);
			tracker.Send (MapBuilder.CreateEvent (category, action, label, null).Build ());
		}
	}
}
