/*
 * Wires platform services into the shared CoreSettings store and controls their lifetime. A
 * platform-specific subclass implements the abstract getters. Initialize calls each getter,
 * assigns the result to the matching static CoreSettings property, and then stamps the first-run
 * time. Start and Stop switch the settings, network and installation providers on or off together.
 * Initialize must run first, or those providers are still null.
 */
using System;
using System.Net.Http;
using Zallatix.Mobile.Core.Json;
using Zallatix.Mobile.Core.Modules;
using SQLite.Net.Interop;

namespace Zallatix.Mobile.Core
{
	public abstract class CoreInitializer
	{
		public bool IsInitialized { get; private set; }
		public bool IsStarted { get; private set; }

		public void Start()
		{
			// The flag makes repeated Start calls harmless: only the first one starts the
			// providers, until Stop runs.
			if (!IsStarted)
			{
				CoreSettings.SettingsProvider.Start();
				CoreSettings.NetworkProvider.Start();
				CoreSettings.InstallationProvider.Start();
				IsStarted = true;
			}
		}

		public void Stop()
		{
			if (IsStarted)
			{
				CoreSettings.SettingsProvider.Stop();
				CoreSettings.NetworkProvider.Stop();
				CoreSettings.InstallationProvider.Stop();
				IsStarted = false;
			}
		}

		protected void Initialize()
		{
			CoreSettings.SQLitePlatform = GetSQLitePlatform();
			CoreSettings.JsonDeserializer = GetJsonDeserializer();
			CoreSettings.SettingsProvider = GetSettingsProvider();
			CoreSettings.NetworkProvider = GetNetworkProvider();
			CoreSettings.GoogleApiKey = GetGoogleApiKey();
			CoreSettings.YouTubeChannelId = GetYouTubeChannelId();
			CoreSettings.InstallationProvider = GetInstallationProvider();
			CoreSettings.HttpHandler = GetHttpHandler();

			// FirstRun reads through SettingsProvider, so this check must come after that provider
			// is assigned above. It writes only when nothing is stored yet, so later launches keep
			// the original first-launch time.
			if (!CoreSettings.FirstRun.HasValue)
			{
				CoreSettings.FirstRun = DateTime.UtcNow;
			}

			IsInitialized = true;
		}

		protected abstract InstallationProvider GetInstallationProvider();
		protected abstract ISQLitePlatform GetSQLitePlatform();
		protected abstract ISettingsProvider GetSettingsProvider();
		protected abstract INetworkProvider GetNetworkProvider();
		protected abstract IJsonDeserializer GetJsonDeserializer();
		protected abstract string GetGoogleApiKey();
		protected abstract string GetYouTubeChannelId();
		protected abstract HttpMessageHandler GetHttpHandler();
	}
}
