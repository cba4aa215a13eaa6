/*
 * Checks ArticlesProvider against the shared API server and the local cache: when a request is
 * answered by the API, the cache or both, how older pages are cut by date, and how read and saved
 * flags survive new fetches. Each test calls Init first, which sets up the core for the server's
 * address and hands back a Network switch used to go offline. Provider calls answer through
 * callbacks that may fire more than once. Load collects every call until one comes with
 * continuesLoading false, and Ids keeps the ids of that final call. SaveArticle and MarkAsRead are
 * not awaited, so tests poll their effect with Until.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zallatix.Mobile.Core;
using Zallatix.Mobile.Core.Providers;
using Zallatix.Mobile.Core.Providers.Callbacks;

namespace Zallatix.Tests
{
	/// <summary>
	/// In the "api" collection, so these run one at a time with the app tests, all of which write
	/// the static CoreSettings and the cache.
	/// </summary>
	[Collection("api")]
	public class ArticlesProviderTests
	{
		// Dates of some of the data file's articles, from 1030 (the newest) to 1001 (the oldest).
		const long Date1030 = 1796840940, Date1028 = 1796589060, Date1026 = 1796334180, Date1019 = 1795451040, Date1001 = 1793178000;

		readonly ApiServerFixture api;

		public ArticlesProviderTests(ApiServerFixture api)
		{
			this.api = api;
		}

		/// <summary>
		/// Returns the initializer so a test can set Network.IsNetworkAvailable to false.
		/// </summary>
		TestCoreInitializer Init()
		{
			return TestCore.Init(api.BaseUrl);
		}

		/// <summary>
		/// Every callback of one request, up to the one that ends it.
		/// </summary>
		internal static async Task<List<Tuple<List<Article>, bool>>> Load(Action<GetArticlesCallback> start)
		{
			// Guarded by a lock because callbacks may arrive on other threads.
			var calls = new List<Tuple<List<Article>, bool>>();
			// RunContinuationsAsynchronously keeps the awaiting test from resuming inline on the
			// callback's thread.
			var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
			start((articles, continuesLoading) =>
			{
				lock (calls) calls.Add(Tuple.Create(articles, continuesLoading));
				if (!continuesLoading) done.TrySetResult(true);
			});
			// WhenAny returns the delay task if no final callback arrives within 10 seconds, which
			// fails the assert.
			Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(10000)));
			return calls;
		}

		internal static async Task<string[]> Ids(Action<GetArticlesCallback> start)
		{
			// A null final list, meaning a failed request, gives null rather than an empty array,
			// so tests can tell failure from no results.
			var last = (await Load(start)).Last().Item1;
			return last == null ? null : last.Select(a => a.ArticleId).ToArray();
		}

		static async Task<Article> Details(Action<GetArticleDetailsCallback> start)
		{
			var done = new TaskCompletionSource<Article>(TaskCreationOptions.RunContinuationsAsynchronously);
			// The first callback ends the wait whatever continuesLoading says; TrySetResult
			// ignores any later one.
			start((article, continuesLoading) => done.TrySetResult(article));
			Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(10000)));
			return done.Task.Result;
		}

		/// <summary>
		/// Waits for the effect of a fire-and-forget call.
		/// </summary>
		internal static async Task Until(Func<bool> condition)
		{
			// Checks up to 250 times, 20 ms apart (about 5 seconds), then asserts once more.
			for (var i = 0; i < 250 && !condition(); i++) await Task.Delay(20);
			Assert.True(condition());
		}

		static int SavedCount()
		{
			return new CacheProvider().CountArticles(a => a.IsSaved);
		}

		[Fact]
		public async Task GetArticles_FirstLoadGoesToApi_ThenCacheAnswersWithinWindow()
		{
			Init();
			var provider = new ArticlesProvider("melronor");

			// Page of 5 with no from date; true lets the cache answer. On an empty cache that
			// first answer is an empty list with continuesLoading true, followed by the API's
			// page.
			var first = await Load(cb => provider.GetArticles(cb, 5, null, true));
			Assert.Equal(2, first.Count);
			Assert.Empty(first[0].Item1);
			Assert.True(first[0].Item2);
			Assert.Equal(new[] { "1030", "1029", "1028", "1027", "1026" }, first[1].Item1.Select(a => a.ArticleId));
			Assert.Equal("Los juegos más descargados de noviembre", first[1].Item1[0].Title);
			Assert.Equal(5, provider.GetArticlesCachedCount());

			// Within the update window one call answers from the cache, tags included.
			var second = await Load(cb => provider.GetArticles(cb, 5, null, true));
			Assert.Equal(new[] { "1030", "1029", "1028", "1027", "1026" }, Assert.Single(second).Item1.Select(a => a.ArticleId));
			Assert.Equal("juegos", second[0].Item1[0].Tags.Single().TagId);

			// Out of the window the cached page comes first, then the API's.
			CoreSettings.LastUpdate = new DateTime(2000, 1, 1);
			// An old LastUpdate puts the request out of the window: the cached 5 come first with
			// true, then the API's page with false.
			var third = await Load(cb => provider.GetArticles(cb, 5, null, true));
			Assert.Equal(new[] { true, false }, third.Select(c => c.Item2));
			Assert.Equal(5, third[0].Item1.Count);
		}

		[Fact]
		public async Task GetArticles_Refresh_AsksApiAtOnce_NullWhenItFails_CacheWhenOffline()
		{
			var init = Init();
			var provider = new ArticlesProvider("melronor");
			await Load(cb => provider.GetArticles(cb, 3, null, true));

			CoreSettings.LastUpdate = new DateTime(2000, 1, 1);
			// False skips the cache: one call, straight from the API, and LastUpdate moves to now.
			// The cache holds 3 from the first load plus the one new article, 4 in all.
			var refresh = Assert.Single(await Load(cb => provider.GetArticles(cb, 4, null, false)));
			Assert.Equal(4, refresh.Item1.Count);
			Assert.False(refresh.Item2);
			Assert.True(DateTime.Now - CoreSettings.LastUpdate < TimeSpan.FromMinutes(1));
			Assert.Equal(4, provider.GetArticlesCachedCount());

			try
			{
				// An address where the request fails, so the answer is a single null list; finally
				// restores the real address for later tests.
				CoreSettings.ApiServer = "http://127.0.0.1:1";
				var failed = Assert.Single(await Load(cb => provider.GetArticles(cb, 4, null, false)));
				Assert.Null(failed.Item1);
				Assert.False(failed.Item2);
			}
			finally
			{
				CoreSettings.ApiServer = api.BaseUrl;
			}

			init.Network.IsNetworkAvailable = false;
			// Offline, only the cache answers: it has 4 of the 10 asked, given at once with
			// continuesLoading false.
			var offline = Assert.Single(await Load(cb => provider.GetArticles(cb, 10, null, false)));
			Assert.Equal(new[] { "1030", "1029", "1028", "1027" }, offline.Item1.Select(a => a.ArticleId));
			Assert.False(offline.Item2);
		}

		[Fact]
		public async Task GetArticles_OlderPage_FromCacheWhenFull_ElseFromApi()
		{
			var init = Init();
			var provider = new ArticlesProvider("melronor");
			// Caches 1030, 1029 and 1028.
			await Load(cb => provider.GetArticles(cb, 3, null, true));

			// Nothing older than 1028 is cached, so the API gives the page.
			Assert.Equal(new[] { "1027", "1026", "1025" }, await Ids(cb => provider.GetArticles(cb, 3, Date1028, false)));
			// The 3 first cached plus the 3 the API gave make 6.
			Assert.Equal(6, provider.GetArticlesCachedCount());

			// With the API down, a full cached page still answers and a short one fails.
			try
			{
				CoreSettings.ApiServer = "http://127.0.0.1:1";
				// The cache holds both articles older than 1030 (1029, 1028), a full page of 2, so
				// the failing API is not needed.
				Assert.Equal(new[] { "1029", "1028" }, await Ids(cb => provider.GetArticles(cb, 2, Date1030, false)));
				// Only 1025 is cached older than 1026, short of 3, and the API fails, so the
				// answer is null.
				Assert.Null(await Ids(cb => provider.GetArticles(cb, 3, Date1026, false)));
			}
			finally
			{
				CoreSettings.ApiServer = api.BaseUrl;
			}

			init.Network.IsNetworkAvailable = false;
			// Offline, the short cached page of one is given instead of null.
			var offline = Assert.Single(await Load(cb => provider.GetArticles(cb, 3, Date1026, false)));
			Assert.Equal("1025", Assert.Single(offline.Item1).ArticleId);
			Assert.False(offline.Item2);
		}

		[Theory]
		[InlineData(Date1028, new[] { "1027", "1026", "1025" })]
		[InlineData(Date1001 + 1, new[] { "1001" })]
		public async Task GetArticles_PagesStrictlyOlderThanFrom_FromApiAndCache(long from, string[] expected)
		{
			var init = Init();
			var provider = new ArticlesProvider("melronor");

			Assert.Equal(expected, await Ids(cb => provider.GetArticles(cb, 3, from, false)));

			init.Network.IsNetworkAvailable = false;
			// The first call cached the page, so offline the same page comes back.
			Assert.Equal(expected, await Ids(cb => provider.GetArticles(cb, 3, from, false)));
		}

		[Fact]
		public async Task TagAndCategoryLists_ComeFromApi_AreCached_NullOffline()
		{
			var init = Init();
			var provider = new ArticlesProvider("melronor");

			Assert.Equal(new[] { "1021", "1004" }, await Ids(cb => provider.GetArticlesByTag("roms", cb, 10)));
			Assert.Equal(new[] { "1026", "1023", "1022" }, await Ids(cb => provider.GetArticlesByTag("juegos", cb, 3, Date1028)));
			Assert.Equal(new[] { "1009" }, await Ids(cb => provider.GetArticlesByCategory("sony", cb, 10)));
			Assert.Equal(new[] { "1027", "1026" }, await Ids(cb => provider.GetArticlesByCategory("aplicaciones", cb, 2, Date1028)));
			// Article 1026 is in both the juegos and aplicaciones answers but is cached once,
			// giving 7 articles; authors, tags, categories and both relation kinds are counted
			// separately.
			Assert.Equal(new[] { 7, 4, 3, 4, 6, 7 }, new[]
			{
				provider.GetArticlesCachedCount(), provider.GetAuthorsCachedCount(), provider.GetTagsCachedCount(),
				provider.GetCategoriesCachedCount(), provider.GetTagArticleRelationsCachedCount(), provider.GetCategoryArticleRelationsCachedCount()
			});

			init.Network.IsNetworkAvailable = false;
			// Tag and category lists are not read from the cache: offline they give null though
			// their articles are cached.
			Assert.Null(await Ids(cb => provider.GetArticlesByTag("roms", cb, 10)));
			Assert.Null(await Ids(cb => provider.GetArticlesByCategory("sony", cb, 10)));
		}

		[Fact]
		public async Task SearchArticles_MatchesAndPages_EmptyQueryFindsNothing()
		{
			var init = Init();
			var provider = new ArticlesProvider("melronor");

			Assert.Equal(new[] { "1029", "1019" }, await Ids(cb => provider.SearchArticles(cb, 2, "batería")));
			Assert.Equal(new[] { "1010", "1003" }, await Ids(cb => provider.SearchArticles(cb, 2, "batería", Date1019)));
			// An empty query ends with an empty list, not null.
			Assert.Empty(await Ids(cb => provider.SearchArticles(cb, 2, "")));
			// Only the two search pages of 2 are cached.
			Assert.Equal(4, provider.GetArticlesCachedCount());

			init.Network.IsNetworkAvailable = false;
			Assert.Null(await Ids(cb => provider.SearchArticles(cb, 2, "batería")));
		}

		[Fact]
		public async Task SavedAndUnreadLists_FromCache_WithCounts()
		{
			Init();
			var provider = new ArticlesProvider("melronor");
			await Load(cb => provider.GetArticles(cb, 5, null, true));

			provider.SaveArticle("1029", true);
			provider.SaveArticle("1027", true);
			await Until(() => SavedCount() == 2);
			// Saved articles come newest first; older than Date1028 only 1027 is saved.
			Assert.Equal(new[] { "1029", "1027" }, await Ids(cb => provider.GetSavedArticles(cb, 10)));
			Assert.Equal(new[] { "1027" }, await Ids(cb => provider.GetSavedArticles(cb, 10, Date1028)));

			Assert.Equal(5, provider.GetUnreadCount());
			provider.MarkAsRead("1029");
			await Until(() => provider.GetUnreadCount() == 4);
			// 1029 is read, so the unread newest two are 1030 and 1028; older than 1028 only 1027
			// and 1026 remain, fewer than the 5 asked.
			Assert.Equal(new[] { "1030", "1028" }, await Ids(cb => provider.GetUnreadArticles(cb, 2)));
			Assert.Equal(new[] { "1027", "1026" }, await Ids(cb => provider.GetUnreadArticles(cb, 5, Date1028)));
		}

		[Fact]
		public async Task MarkAsRead_ThenMarkAllUnreadAsRead()
		{
			Init();
			var provider = new ArticlesProvider("melronor");
			await Load(cb => provider.GetArticles(cb, 4, null, true));

			provider.MarkAsRead("1030");
			// An unknown id changes nothing: the count falls by one only.
			provider.MarkAsRead("missing");
			await Until(() => provider.GetUnreadCount() == 3);
			Assert.DoesNotContain("1030", await Ids(cb => provider.GetUnreadArticles(cb, 10)));

			provider.MarkAllUnreadArticlesAsRead();
			await Until(() => provider.GetUnreadCount() == 0);
			Assert.Empty(await Ids(cb => provider.GetUnreadArticles(cb, 10)));
			// Marking read keeps every article in the cache.
			Assert.Equal(4, provider.GetArticlesCachedCount());
		}

		[Fact]
		public async Task DeleteAllSavedArticles_UnsavesEveryArticle()
		{
			Init();
			var provider = new ArticlesProvider("melronor");
			await Load(cb => provider.GetArticles(cb, 4, null, true));
			provider.SaveArticle("1030", true);
			provider.SaveArticle("1028", true);
			provider.SaveArticle("1027", true);
			await Until(() => SavedCount() == 3);
			// Unsaving one drops the count from 3 to 2.
			provider.SaveArticle("1027", false);
			await Until(() => SavedCount() == 2);

			// Awaited, so no polling is needed before counting.
			await provider.DeleteAllSavedArticles();

			Assert.Equal(0, SavedCount());
			Assert.Empty(await Ids(cb => provider.GetSavedArticles(cb, 10)));
			// Only the saved flag is cleared; the 4 articles stay cached.
			Assert.Equal(4, provider.GetArticlesCachedCount());
		}

		[Fact]
		public async Task Details_ByIdAndPermalink_StoreContent_NullWhenNeitherAnswers()
		{
			var init = Init();
			var provider = new ArticlesProvider("melronor");
			var cache = new CacheProvider();

			// Not cached: the API's details are added whole.
			var byId = await Details(cb => provider.GetArticleDetailsById("1024", cb));
			Assert.Contains("cartera", byId.Content);
			Assert.Equal(byId.Content, (await cache.GetArticle("1024")).Content);

			// Cached from a list without content: the content is stored, the saved state kept.
			await Load(cb => provider.GetArticles(cb, 1, null, true));
			provider.SaveArticle("1030", true);
			await Until(() => SavedCount() == 1);
			// An article cached from a list has no content until its details are fetched.
			Assert.Null((await cache.GetArticle("1030")).Content);
			var byPermalink = await Details(cb => provider.GetArticleDetailsByPermalink("http://melronor.example/juegos-mas-descargados", cb));
			Assert.Equal("1030", byPermalink.ArticleId);
			Assert.True(byPermalink.IsSaved);
			Assert.False(string.IsNullOrEmpty((await cache.GetArticle("1030")).Content));
			// An id the server doesn't know gives a null article.
			Assert.Null(await Details(cb => provider.GetArticleDetailsById("9999", cb)));

			init.Network.IsNetworkAvailable = false;
			Assert.Equal(byId.Content, (await Details(cb => provider.GetArticleDetailsById("1024", cb))).Content);
			Assert.Equal("1030", (await Details(cb => provider.GetArticleDetailsByPermalink("http://melronor.example/juegos-mas-descargados", cb))).ArticleId);
			// Offline, details come only from the cache: 1001 was never fetched and that permalink
			// was never cached, so both give null.
			Assert.Null(await Details(cb => provider.GetArticleDetailsById("1001", cb)));
			Assert.Null(await Details(cb => provider.GetArticleDetailsByPermalink("http://melronor.example/juegos-de-palabras", cb)));
		}

		[Fact]
		public async Task ArticleFetchedAgain_KeepsStoredReadAndSavedState()
		{
			Init();
			var provider = new ArticlesProvider("melronor");
			await Load(cb => provider.GetArticles(cb, 3, null, true));
			provider.MarkAsRead("1030");
			provider.SaveArticle("1028", true);
			await Until(() => SavedCount() == 1 && provider.GetUnreadCount() == 2);

			var refreshed = (await Load(cb => provider.GetArticles(cb, 3, null, false))).Last().Item1;
			// Refetched from the API in order 1030, 1029, 1028, the articles keep the cached
			// flags: 1030 read, 1028 saved.
			Assert.Equal(new[] { true, false, false }, refreshed.Select(a => a.IsRead));
			Assert.Equal(new[] { false, false, true }, refreshed.Select(a => a.IsSaved));

			var byTag = (await Load(cb => provider.GetArticlesByTag("juegos", cb, 2))).Last().Item1;
			Assert.Equal(new[] { "1030", "1028" }, byTag.Select(a => a.ArticleId));
			Assert.True(byTag[0].IsRead);
			Assert.True(byTag[1].IsSaved);
			// The refetches leave one saved and two unread, as before.
			Assert.Equal(1, SavedCount());
			Assert.Equal(2, provider.GetUnreadCount());
		}
	}
}
