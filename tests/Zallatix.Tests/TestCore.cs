/*
 * Sets up the core for tests. TestCore.Init points the cache at a new temporary file, optionally
 * aims the API and video servers at a local address, then runs a TestCoreInitializer. Through the
 * CoreInitializer overrides, that initializer supplies in-memory settings, a switchable network
 * stub, the Json.NET deserializer, fixed key and channel strings, and a null HTTP handler. Tests
 * read Network and Settings back from the returned initializer to flip connectivity or inspect
 * stored values. Because CoreSettings is static, the assembly runs its tests one after another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using SQLite.Net.Interop;
using SQLite.Net.Platform.XamarinAndroid;
using Zallatix.Mobile.Core;
using Zallatix.Mobile.Core.Json;
using Zallatix.Mobile.Core.Modules;

// The core keeps its state in static settings, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Zallatix.Tests
{
	/// <summary>
	/// Starts the core for a test: a fresh cache file, settings in memory, a network switch and,
	/// when given, the API server address for both the blog API and the video search.
	/// </summary>
	public static class TestCore
	{
		/// <summary>
		/// A null apiServer keeps whatever server addresses the previous test left in CoreSettings.
		/// </summary>
		public static TestCoreInitializer Init(string apiServer = null)
		{
			// The previous test's cache file is dropped; each test gets its own.
			if (CoreSettings.CacheFileName.StartsWith(Path.GetTempPath()))
			{
				// Only a path under the temp folder is deleted, so a cache location outside it is
				// left in place.
				File.Delete(CoreSettings.CacheFileName);
			}
			// A GUID in N format gives each test its own name, e.g. zallatix-test- followed by 32
			// hex digits and .db.
			CoreSettings.CacheFileName = Path.Combine(Path.GetTempPath(), "zallatix-test-" + Guid.NewGuid().ToString("N") + ".db");
			if (apiServer != null)
			{
				CoreSettings.ApiServer = apiServer;
				CoreSettings.YouTubeApiServer = apiServer;
			}

			// The initializer is returned so tests can reach its Network and Settings.
			var init = new TestCoreInitializer();
			init.Initialize();
			return init;
		}
	}

	public class TestCoreInitializer : CoreInitializer
	{
		public TestNetworkProvider Network { get; } = new TestNetworkProvider();
		public MemorySettingsProvider Settings { get; } = new MemorySettingsProvider();

		/// <summary>
		/// Gives TestCore a public way to run base.Initialize.
		/// </summary>
		public new void Initialize()
		{
			base.Initialize();
		}

		protected override InstallationProvider GetInstallationProvider()
		{
			// Each call makes a provider for the Android platform, which the installation tests
			// expect the server to record.
			return new InstallationProvider("Android");
		}

		protected override ISQLitePlatform GetSQLitePlatform()
		{
			return new SQLitePlatformAndroid();
		}

		protected override ISettingsProvider GetSettingsProvider()
		{
			return Settings;
		}

		protected override INetworkProvider GetNetworkProvider()
		{
			return Network;
		}

		protected override IJsonDeserializer GetJsonDeserializer()
		{
			return new JsonDotNetDeserializer();
		}

		protected override string GetGoogleApiKey()
		{
			return "local-api-key";
		}

		protected override string GetYouTubeChannelId()
		{
			return "melronor-channel";
		}

		protected override HttpMessageHandler GetHttpHandler()
		{
			return null;
		}
	}

	public class TestNetworkProvider : CoreProvider, INetworkProvider
	{
		/// <summary>
		/// Settable so a test can go offline; Wi-Fi follows it and cellular is always false, so
		/// offline means neither link is on.
		/// </summary>
		public bool IsNetworkAvailable { get; set; } = true;

		public bool IsWiFiEnabled
		{
			get { return IsNetworkAvailable; }
		}

		public bool IsCellularDataEnabled
		{
			get { return false; }
		}
	}

	public class MemorySettingsProvider : CoreProvider, ISettingsProvider
	{
		/// <summary>
		/// Values keep their boxed type, so a value saved as long comes back only through the long
		/// overload.
		/// </summary>
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public string GetValue(string key, string defaultValue) { return Get(key, defaultValue); }
		public bool GetValue(string key, bool defaultValue) { return Get(key, defaultValue); }
		public float GetValue(string key, float defaultValue) { return Get(key, defaultValue); }
		public int GetValue(string key, int defaultValue) { return Get(key, defaultValue); }
		public long GetValue(string key, long defaultValue) { return Get(key, defaultValue); }

		public void SaveValue(string key, string value) { values[key] = value; }
		public void SaveValue(string key, bool value) { values[key] = value; }
		public void SaveValue(string key, float value) { values[key] = value; }
		public void SaveValue(string key, int value) { values[key] = value; }
		public void SaveValue(string key, long value) { values[key] = value; }

		T Get<T>(string key, T defaultValue)
		{
			object value;
			// A stored value of another type is not converted and the default is returned instead,
			// e.g. SaveValue(key, 5) then GetValue(key, -1L) gives -1.
			return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}
	}
}
