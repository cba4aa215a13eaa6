/*
 * Serves a channel's video list to a callback, choosing between a local cache and the YouTube Data
 * API search endpoint. GetVideos picks the source: the cache when offline, a cache page older than
 * "from" when paging, the cache when the last online fetch was recent, and the API otherwise.
 * GetVideosFromApi maps search results to Video objects, stores them in the cache on a background
 * task and records CoreSettings.LastYouTubeUpdate, which GetVideos reads to judge freshness.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Zallatix.Mobile.Core.Extensions;
using Zallatix.Mobile.Core.Json.Models;
using Zallatix.Mobile.Core.Providers;
using Zallatix.Mobile.Core.Providers.Callbacks;

namespace Zallatix.Mobile.Core.Api
{
	public class YouTubeApiProvider: ApiProvider
	{
		private readonly CacheProvider cacheProvider = new CacheProvider();

		/// <summary>
		/// Results arrive only through the callback, since this method is async void and cannot be
		/// awaited; "max" is the page size and "from" a timestamp to page back from.
		/// </summary>
		public async void GetVideos(GetVideosCallback callback, byte max = 10, long? from = null, bool force = false)
		{
			var diff = DateTime.Now - CoreSettings.LastYouTubeUpdate;
			if (!CoreSettings.NetworkProvider.IsNetworkAvailable)
			{
				var videos = await GetVideosFromCache(max, from).ConfigureAwait(false);
				callback(videos, false);
			}
			else if (from.HasValue)
			{
				// One extra match is requested because Skip(1) drops the first one, and the
				// inclusive "<=" filter can return the video dated exactly "from".
				var videos = await cacheProvider.QueryVideos(video => video.Date <= from.Value, max + 1).ConfigureAwait(false);
				// A short page means the cache has run out, so older videos are fetched online,
				// starting from the newest match, or from "from" itself when the cache holds none.
				if (videos.Count == max + 1)
				{
					callback(videos.Skip(1).ToList(), false);
				}
				else
				{
					var lastDate = videos.Count > 0 ? videos[0].Date : from.Value;
					var updatedVideos = await GetVideosFromApi(max, lastDate).ConfigureAwait(false);
					callback(updatedVideos, false);
				}
			}
			else if (diff.TotalMinutes < 5 && (!force || diff.TotalSeconds < 15))
			{
				var videos = await GetVideosFromCache(max, null).ConfigureAwait(false);
				// A page shorter than "max" means the cache lacks enough videos, so the API is
				// queried instead.
				if (videos.Count == max)
				{
					callback(videos, false);
				}
				else
				{
					var updatedVideos = await GetVideosFromApi(max).ConfigureAwait(false);
					callback(updatedVideos, false);
				}
			}
			else
			{
				var updatedVideos = await GetVideosFromApi(max).ConfigureAwait(false);
				callback(updatedVideos, false);
			}
		}

		public int GetVideosCachedCount()
		{
			return cacheProvider.GetVideosCount();
		}

		private async Task<List<Video>> GetVideosFromCache(byte max, long? from)
		{
			return await cacheProvider.GetVideos(max, from).ConfigureAwait(false);
		}

		private async Task<List<Video>> GetVideosFromApi(byte max, long? from = null)
		{
			var queryParams = new Dictionary<string, string>
			{
				{"part", "id, snippet"},
				{"channelId", CoreSettings.YouTubeChannelId},
				{"maxResults", "50"},
				{"order", "date"},
				{"key", CoreSettings.GoogleApiKey}
			};
			if (from.HasValue)
			{
				// Subtracting one minute is meant to keep the video published at "from" out of the
				// results.
				var publishedBefore = from.Value.ToDateTime().AddMinutes(-1).ToString("yyyy-MM-dd'T'HH:mm:ss.fffK", DateTimeFormatInfo.InvariantInfo);
				var publishedBeforeChars = publishedBefore.ToCharArray();
				publishedBeforeChars[publishedBeforeChars.Length - 1] = 'Z';
				publishedBefore = String.Concat(publishedBeforeChars);
				queryParams.Add("publishedBefore", publishedBefore);
			}
			var queryString = String.Join("&", queryParams.Select(pair => String.Format("{0}={1}", pair.Key, pair.Value)).ToArray());
			var url = $"{CoreSettings.YouTubeApiServer}/youtube/v3/search?{queryString}";
			var apiResponse = await HttpClient.GetObjectAsync<JsonYouTubeSearchResponse>(url);
			var videos = new List<Video>();
			if (apiResponse != null && apiResponse.Items != null)
			{
				foreach (var item in apiResponse.Items)
				{
					// Search results that carry no video id are skipped.
					if (String.IsNullOrEmpty(item.Id.VideoId))
					{
						continue;
					}
					var video = new Video
					{
						Title = item.Snippet.Title,
						VideoId = item.Id.VideoId,
						Permalink = "http://www.youtube.com/watch?v=" + item.Id.VideoId,
						Cover = item.Snippet.Thumbnails.High.Url,
						Thumb = item.Snippet.Thumbnails.Medium.Url,
						Date = item.Snippet.PublishedAt.Value.ToTimestamp()
					};
					videos.Add(video);
				}
				// The caching task is not awaited, so the list is returned while videos are still
				// being added to the cache.
				Task.Factory.StartNew(() =>
				{
					foreach (var video in videos)
					{
						cacheProvider.AddVideo(video);
					}
				});
				// The update time is set only when the response had items, so a failed request
				// does not make the cache count as fresh.
				CoreSettings.LastYouTubeUpdate = DateTime.Now;
			}
			// Up to 50 results are fetched and all are cached, but only the first "max" are
			// returned, e.g. 10 of 50.
			return videos.Take(max).ToList();
		}
	}
}
