/*
 * Supplies the Android pieces that the base initializer asks for through the Get overrides: the
 * SQLite platform, settings, network state, JSON parsing and installation details. It also
 * supplies the API key and channel id from string resources, and the HTTP handler.
 */
using System;
using System.IO;
using System.Net.Http;

using Android.Content;

using SQLite.Net.Interop;
using SQLite.Net.Platform.XamarinAndroid;

using Zallatix.Mobile.Core;
using Zallatix.Mobile.Core.Json;
using Zallatix.Mobile.Core.Modules;

namespace Zallatix.Mobile.XamarinAndroid
{
	/// <summary>
	/// Fills the core with the Android providers; the cache file lives in the app's files folder.
	/// </summary>
	public class AndroidCoreInitializer : CoreInitializer
	{
		private readonly Context context;

		public AndroidCoreInitializer (Context context)
		{
			this.context = context;

			// The cache path is already in CoreSettings before Initialize is called. FilesDir is
			// internal storage private to the app.
			CoreSettings.CacheFileName = Path.Combine (context.FilesDir.AbsolutePath, "cache.sdf");

			// Initialize is called last, after context is assigned, because the Get overrides
			// below read this.context.
			this.Initialize ();
		}

		protected override InstallationProvider GetInstallationProvider ()
		{
			var installationProvider = new InstallationProvider ("Android");
			installationProvider.PackageName = this.context.PackageName;
			return installationProvider;
		}

		protected override ISQLitePlatform GetSQLitePlatform ()
		{
			return new SQLitePlatformAndroid ();
		}

		protected override ISettingsProvider GetSettingsProvider ()
		{
			return new AndroidSettingsProvider (this.context);
		}

		protected override INetworkProvider GetNetworkProvider ()
		{
			return new AndroidNetworkProvider (this.context);
		}

		protected override IJsonDeserializer GetJsonDeserializer ()
		{
			return new JsonDotNetDeserializer ();
		}

		protected override string GetGoogleApiKey ()
		{
			return this.context.GetString (Resource.String.apiKey);
		}

		protected override string GetYouTubeChannelId ()
		{
			return this.context.GetString (Resource.String.channelId);
		}

		protected override HttpMessageHandler GetHttpHandler ()
		{
			// A default HttpClientHandler. The API clients build their HttpClient on
			// CoreSettings.HttpHandler and pass false, so they do not dispose it.
			return new HttpClientHandler ();
		}
	}
}
