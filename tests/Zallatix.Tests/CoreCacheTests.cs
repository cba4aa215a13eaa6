/*
 * Checks the cache provider's storage of articles and videos. Each test calls TestCore.Init first
 * so it gets a fresh cache file before the provider is built. Articles carry an author, two tags
 * and one category, and are read back to confirm those relations return in order and that a
 * repeated id is refused rather than overwritten. Videos are added out of date order to check that
 * paging gives them newest first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zallatix.Mobile.Core;
using Zallatix.Mobile.Core.Providers;

namespace Zallatix.Tests
{
	public class CoreCacheTests
	{
		/// <summary>
		/// Permalink and title come from the id, so two calls with the same id differ only in date,
		/// while the fixed author, two tags and one category give known relation counts.
		/// </summary>
		static Article NewArticle(string id, long date)
		{
			return new Article
			{
				ArticleId = id,
				Permalink = "http://127.0.0.1/" + id,
				Title = "Titulo " + id,
				Date = date,
				IsImportant = true,
				Author = new Author { AuthorId = "au1", Name = "Autora" },
				Tags = new List<Tag> { new Tag { TagId = "t1", Name = "Uno" }, new Tag { TagId = "t2", Name = "Dos" } },
				Categories = new List<Category> { new Category { CategoryId = "c1", Name = "Noticias" } }
			};
		}

		[Fact]
		public async Task AddArticle_RebuildsRelations_AndRefusesSameId()
		{
			TestCore.Init();
			var cache = new CacheProvider();

			Assert.True(cache.AddArticle(NewArticle("a1", 1000)));
			// The later copy dated 2000 is refused, and the read that follows still finds 1000, so
			// the first insert is kept.
			Assert.False(cache.AddArticle(NewArticle("a1", 2000)));

			var stored = await cache.GetArticle("a1");
			Assert.Equal(1000, stored.Date);
			Assert.True(stored.IsImportant);
			Assert.False(stored.IsRead);
			Assert.Equal("Autora", stored.Author.Name);
			Assert.Equal(new[] { "Uno", "Dos" }, stored.Tags.Select(t => t.Name));
			Assert.Equal("Noticias", Assert.Single(stored.Categories).Name);
			Assert.Equal(1, cache.GetArticlesCount());
			// Two tags on the only stored article give two relations, and the refused duplicate
			// added none.
			Assert.Equal(2, cache.GetTagArticleRelationsCount());
			Assert.Null(await cache.GetArticle("missing"));
		}

		[Fact]
		public async Task UpdateArticle_StoresFlags_ThatQueriesFind()
		{
			TestCore.Init();
			var cache = new CacheProvider();
			cache.AddArticle(NewArticle("a1", 1000));
			cache.AddArticle(NewArticle("a2", 2000));

			var article = await cache.GetArticle("a1");
			article.IsSaved = true;
			Assert.True(cache.UpdateArticle(article));
			// An id that was never added is not inserted by an update, and the call answers false.
			Assert.False(cache.UpdateArticle(NewArticle("missing", 1)));

			var saved = await cache.QueryArticles(a => a.IsSaved);
			Assert.Equal("a1", Assert.Single(saved).ArticleId);
			Assert.Equal("a1", (await cache.GetArticleFromPermalink("http://127.0.0.1/a1")).ArticleId);
		}

		[Fact]
		public async Task GetVideos_PagesByDate_NewestFirst()
		{
			TestCore.Init();
			var cache = new CacheProvider();
			foreach (var date in new long[] { 300, 100, 500, 200, 400 })
			{
				Assert.True(cache.AddVideo(new Video { VideoId = "v" + date, Title = "Video", Date = date }));
			}
			// v100 already exists, so the new date 900 does not replace it, and the count stays 5.
			Assert.False(cache.AddVideo(new Video { VideoId = "v100", Date = 900 }));

			Assert.Equal(new long[] { 500, 400 }, (await cache.GetVideos(2)).Select(v => v.Date));
			// The from date is exclusive: from 400 skips that video and starts at 300.
			Assert.Equal(new long[] { 300, 200 }, (await cache.GetVideos(2, 400)).Select(v => v.Date));
			// No video is older than 100, so that page is empty.
			Assert.Empty(await cache.GetVideos(2, 100));
			Assert.Equal(5, cache.GetVideosCount());
		}
	}
}
