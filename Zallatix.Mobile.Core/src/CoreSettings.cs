/*
 * Holds configuration as static state shared across the core library. Server addresses and the
 * cache file name have defaults and can be set freely. Platform services and keys can be assigned
 * only inside the assembly, by CoreInitializer. The three timestamps are not cached: each get or
 * set goes straight to SettingsProvider, stored as a long via ToTimestamp and read back via
 * ToDateTime. SettingsProvider must therefore be assigned before any of them is touched.
 */
using System;
using System.Net.Http;
using Zallatix.Mobile.Core.Extensions;
using Zallatix.Mobile.Core.Json;
using Zallatix.Mobile.Core.Modules;
using SQLite.Net.Interop;

namespace Zallatix.Mobile.Core
{
	public static class CoreSettings
	{
		public static readonly int GoogleAnalyticsDispatchPeriod = 1;

		private static string apiServer = "http://203.0.113.10";
		private static string youTubeApiServer = "https://www.googleapis.com";
		private static string cacheFileName = "cache.sdf";

		public static string ApiServer
		{
			get
			{
				return apiServer;
			}
			set
			{
				apiServer = value;
			}
		}

		/// <summary>
		/// Base address of the video search service.
		/// </summary>
		public static string YouTubeApiServer
		{
			get
			{
				return youTubeApiServer;
			}
			set
			{
				youTubeApiServer = value;
			}
		}

		public static string CacheFileName 
		{ 
			get
			{
				return cacheFileName;
			}
			set
			{
				cacheFileName = value;
			}
		}

		public static InstallationProvider InstallationProvider { get; internal set; }
		public static ISQLitePlatform SQLitePlatform { get; internal set; }
		public static IJsonDeserializer JsonDeserializer { get; internal set; }
		public static ISettingsProvider SettingsProvider { get; internal set; }
		public static INetworkProvider NetworkProvider { get; internal set; }

		public static DateTime LastYouTubeUpdate 
		{ 
			get 
			{
				// An unset key falls back to 0, which is then converted like any stored timestamp.
				return SettingsProvider.GetValue(CoreSettingsKeys.LastYouTubeUpdate, 0L).ToDateTime();
			}
			set
			{
				SettingsProvider.SaveValue(CoreSettingsKeys.LastYouTubeUpdate, value.ToTimestamp());
			}
		}

		public static DateTime LastUpdate
		{ 
			get 
			{
				return SettingsProvider.GetValue(CoreSettingsKeys.LastUpdate, 0L).ToDateTime();
			}
			set
			{
				SettingsProvider.SaveValue(CoreSettingsKeys.LastUpdate, value.ToTimestamp());
			}
		}

		public static DateTime? FirstRun
		{ 
			get 
			{
				var value = SettingsProvider.GetValue(CoreSettingsKeys.FirstRun, 0L);

				// A stored value of 0 or less counts as never set and yields null.
				return value > 0 ? value.ToDateTime() : new DateTime?();
			}
			set
			{
				// Assigning null is ignored, so this setter cannot clear a stored first-run time.
				if(value.HasValue)
					SettingsProvider.SaveValue(CoreSettingsKeys.FirstRun, value.Value.ToTimestamp());
			}
		}

		public static string GoogleApiKey { get; internal set; }
		public static string YouTubeChannelId { get; internal set; }
		public static HttpMessageHandler HttpHandler { get; internal set; }
	}
}
