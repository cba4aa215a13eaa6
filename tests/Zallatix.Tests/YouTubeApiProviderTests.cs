using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zallatix.Mobile.Core;
using Zallatix.Mobile.Core.Api;
using Zallatix.Mobile.Core.Providers;

namespace Zallatix.Tests
{
	[Collection("api")]
	public class YouTubeApiProviderTests
	{
		readonly ApiServerFixture api;

		public YouTubeApiProviderTests(ApiServerFixture api)
		{
			this.api = api;
		}

		static Task<List<Video>> Load(YouTubeApiProvider provider, byte max, long? from = null, bool force = false)
		{
			var done = new TaskCompletionSource<List<Video>>(TaskCreationOptions.RunContinuationsAsynchronously);
			provider.GetVideos((videos, more) => done.TrySetResult(videos), max, from, force);
			return done.Task.WaitAsync(TimeSpan.FromSeconds(10));
		}

		/// <summary>
		/// The provider caches what the server gave in the background; waits until the cache holds count videos.
		/// </summary>
		static Task<int> Cached(YouTubeApiProvider provider, int count)
		{
			return ApiServerFixture.Until(() => Task.FromResult(provider.GetVideosCachedCount()), n => n >= count);
		}

		/// <summary>
		/// A first load asks the server (nothing is cached yet). Then the server stops answering, so a second
		/// load gives videos only when it takes them from the cache.
		/// </summary>
		[Theory]
		[InlineData(4, false, true, true)]     // inside the 5-minute window
		[InlineData(6, false, true, false)]    // the window is over: asks the server
		[InlineData(4, true, true, false)]     // a forced refresh asks the server...
		[InlineData(0.1, true, true, true)]    // ...unless the last one was under 15 s ago
		[InlineData(60, false, false, true)]   // offline: always the cache
		public async Task GetVideos_FromServer_ThenFromCacheOnlyInsideItsWindow(double minutesAgo, bool force, bool online, bool fromCache)
		{
			var init = TestCore.Init(api.BaseUrl);
			var provider = new YouTubeApiProvider();

			var first = await Load(provider, 5);
			Assert.Equal(5, first.Count);
			Assert.Equal(first.OrderByDescending(v => v.Date).Select(v => v.VideoId), first.Select(v => v.VideoId));
			Assert.StartsWith(api.BaseUrl + "/img/", first[0].Thumb);
			Assert.StartsWith(api.BaseUrl + "/img/", first[0].Cover);
			// The whole channel comes in one answer (up to 50), so more than the page is cached.
			Assert.True(await Cached(provider, 15) >= 15);

			try
			{
				CoreSettings.YouTubeApiServer = api.BaseUrl + "/gone";
				CoreSettings.LastYouTubeUpdate = DateTime.Now.AddMinutes(-minutesAgo);
				init.Network.IsNetworkAvailable = online;

				var second = await Load(provider, 5, force: force);

				var expected = fromCache ? first.Select(v => v.VideoId) : Enumerable.Empty<string>();
				Assert.Equal(expected, second.Select(v => v.VideoId));
			}
			finally
			{
				CoreSettings.YouTubeApiServer = api.BaseUrl;
			}
		}

		[Fact]
		public async Task GetVideos_From_GivesTheOlderPage_FromCacheOrElseFromServer()
		{
			TestCore.Init(api.BaseUrl);
			var provider = new YouTubeApiProvider();
			var first = await Load(provider, 5);
			var channelCount = await Cached(provider, 15);
			var from = first[4].Date;

			var fromCache = await Load(provider, 5, from);

			Assert.Equal(5, fromCache.Count);
			Assert.All(fromCache, v => Assert.True(v.Date < from));
			Assert.Equal(fromCache.OrderByDescending(v => v.Date).Select(v => v.VideoId), fromCache.Select(v => v.VideoId));

			// A fresh cache that holds only the last shown video runs short, so the server gives the page,
			// asked for the videos published before it.
			TestCore.Init(api.BaseUrl);
			new CacheProvider().AddVideo(first[4]);
			provider = new YouTubeApiProvider();

			var fromServer = await Load(provider, 5, from);

			Assert.Equal(fromCache.Select(v => v.VideoId), fromServer.Select(v => v.VideoId));
			// Waits for the background caching of everything older than the shown video.
			await Cached(provider, channelCount - 4);

			// An empty cache has no video at or before "from": the server gives the page all the same.
			TestCore.Init(api.BaseUrl);
			provider = new YouTubeApiProvider();

			var fromEmptyCache = await Load(provider, 5, from);

			Assert.Equal(fromCache.Select(v => v.VideoId), fromEmptyCache.Select(v => v.VideoId));
			await Cached(provider, channelCount - 5);
		}
	}
}
