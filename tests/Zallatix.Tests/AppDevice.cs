using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Android.App;
using Newtonsoft.Json.Linq;
using Xunit;
using Zallatix.Mobile.Core;
using Zallatix.Mobile.XamarinAndroid;

namespace Zallatix.Tests
{
	/// <summary>
	/// The app on a new stand-in device, started as a first run in its own data folder and pointed at the
	/// test's API server; taps as a user gives them, and the screen read back until it shows what is awaited.
	/// </summary>
	public sealed class AppDevice : IDisposable
	{
		readonly string dataDirectory = Path.Combine(Path.GetTempPath(), "zallatix-app-" + Guid.NewGuid().ToString("N"));
		readonly string baseUrl;

		public Device Device { get; }

		/// <summary>Launches the app and answers the first-run dialog with the given button (none when null).</summary>
		public AppDevice(ApiServerFixture api, string answer = "negative")
		{
			baseUrl = api.BaseUrl;
			CoreSettings.ApiServer = api.BaseUrl;
			CoreSettings.YouTubeApiServer = api.BaseUrl;
			Device = new Device(typeof(ZallatixApplication).Assembly, dataDirectory);
			Device.Launch();
			if (answer != null)
			{
				Tap("dialog " + answer);
			}
		}

		/// <summary>Runs one tap; a refused tap or an error raised in the app fails the test.</summary>
		public string Tap(string line)
		{
			var text = Device.Execute(line);
			Assert.DoesNotContain("error:", text);
			return text;
		}

		/// <summary>Opens the drawer and picks the section by its title.</summary>
		public void Drawer(string section)
		{
			Tap("menu home");
			Tap("item sections_drawer_list " + ZallatixApplication.DataHelper.Sections.IndexOf(section));
		}

		/// <summary>
		/// The screen once it shows the text (read again for up to about ten seconds, as loads answer in the
		/// background), else the last screen read.
		/// </summary>
		public string Screen(string text)
		{
			return Screen(screen => screen.Contains(text));
		}

		public string Screen(Func<string, bool> done)
		{
			var clock = Stopwatch.StartNew();
			var screen = Tap("screen");
			while (!done(screen) && clock.ElapsedMilliseconds < 10000)
			{
				screen = Tap("screen");
			}
			return screen;
		}

		public int Count(string logLine)
		{
			return Device.Log.Count(line => line == logLine);
		}

		/// <summary>The article titles of the rows shown, in order.</summary>
		public static List<string> ArticleTitles(string screen)
		{
			return Regex.Matches(screen, "@txtTitle(?:Not)?FeaturedArticle \"(.*)\"$", RegexOptions.Multiline).Select(m => m.Groups[1].Value).ToList();
		}

		public static int Rows(string screen, string listId)
		{
			return int.Parse(Regex.Match(screen, "@" + listId + " rows=(\\d+)").Groups[1].Value);
		}

		/// <summary>The API server's answer for the app's blog, e.g. Api("articles", "tag=juegos&amp;max=24").</summary>
		public JToken Api(string path, string query)
		{
			using (var http = new HttpClient())
			{
				return JToken.Parse(http.GetStringAsync(baseUrl + "/" + path + "?blog=" + ZallatixApplication.Blog + "&" + query).Result);
			}
		}

		/// <summary>The video search service's newest videos of the app's channel (items with id.videoId and snippet.title).</summary>
		public JToken Videos(int max)
		{
			return Api("youtube/v3/search", "part=snippet&order=date&maxResults=" + max + "&channelId=" + CoreSettings.YouTubeChannelId + "&key=" + CoreSettings.GoogleApiKey)["items"];
		}

		public List<string> Titles(string path, string query)
		{
			return Api(path, query).Select(article => WebUtility.HtmlDecode((string)article["Title"])).ToList();
		}

		public void Dispose()
		{
			Device.Dispose();
			// The app's cache goes with its data folder; the core tests' start then has no file to drop.
			CoreSettings.CacheFileName = string.Empty;
			try
			{
				Directory.Delete(dataDirectory, true);
			}
			catch (IOException)
			{
			}
		}
	}
}
