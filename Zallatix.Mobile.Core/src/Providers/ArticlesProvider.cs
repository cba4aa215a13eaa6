using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallatix.Mobile.Core.Api;
using Zallatix.Mobile.Core.Extensions;
using Zallatix.Mobile.Core.Json.Models;
using Zallatix.Mobile.Core.Providers.Callbacks;
using Zallatix.Mobile.Core.Providers.Interfaces;

namespace Zallatix.Mobile.Core.Providers
{
	/// <summary>
	/// Article lists and details for one blog: the main list answers from the cache and the API,
	/// the other API lists need the network, saved and unread lists come from the cache. A null
	/// list in a callback means the API could not answer.
	/// </summary>
	public class ArticlesProvider : IArticlesProvider
	{
		private readonly CacheProvider cacheProvider = new CacheProvider();
		private readonly ArticlesApiProvider articlesApiProvider = new ArticlesApiProvider();
		private readonly string blog;

		public ArticlesProvider(string blog)
		{
			this.blog = blog;
		}

		/// <summary>
		/// useCache is true on a normal load: the cached page first (continuesLoading true), then
		/// the API's; within five minutes of the last update a full cached page is the whole answer.
		/// False is a refresh, straight from the API. With from, the next older page comes from the
		/// cache, or from the API when the cache has less than a full page.
		/// </summary>
		public async void GetArticles(GetArticlesCallback callback, byte max, long? from, bool useCache)
		{
			var diff = DateTime.Now - CoreSettings.LastUpdate;
			if (!CoreSettings.NetworkProvider.IsNetworkAvailable)
			{
				var articles = await cacheProvider.GetArticlesAsync(max, from).ConfigureAwait(false);
				callback(articles, false);
			}
			else if (from.HasValue)
			{
				var articles = await cacheProvider.GetArticlesAsync(max, from).ConfigureAwait(false);
				if (articles.Count == max)
				{
					callback(articles, false);
				}
				else
				{
					var updatedArticles = await GetArticlesFromApi(max, from).ConfigureAwait(false);
					callback(updatedArticles, false);
				}
			}
			else if (useCache)
			{
				var articles = await cacheProvider.GetArticlesAsync(max, null).ConfigureAwait(false);
				if (diff.TotalMinutes < 5 && articles.Count == max)
				{
					callback(articles, false);
				}
				else
				{
					callback(articles, true);
					var updatedArticles = await GetArticlesFromApi(max, null).ConfigureAwait(false);
					callback(updatedArticles, false);
				}
			}
			else
			{
				var updatedArticles = await GetArticlesFromApi(max, null).ConfigureAwait(false);
				callback(updatedArticles, false);
			}
		}

		public async void GetArticlesByTag(string tag, GetArticlesCallback callback, byte max, long? from = null)
		{
			var articles = await GetListFromApi(() => articlesApiProvider.GetArticles(blog, tag: tag, max: max, from: from)).ConfigureAwait(false);
			callback(articles, false);
		}

		public async void GetArticlesByCategory(string category, GetArticlesCallback callback, byte max, long? from = null)
		{
			var articles = await GetListFromApi(() => articlesApiProvider.GetArticles(blog, category: category, max: max, from: from)).ConfigureAwait(false);
			callback(articles, false);
		}

		/// <summary>
		/// An empty query finds nothing and is not sent.
		/// </summary>
		public async void SearchArticles(GetArticlesCallback callback, byte max, string query, long? from = null)
		{
			if (string.IsNullOrEmpty(query))
			{
				callback(new List<Article>(), false);
				return;
			}
			var articles = await GetListFromApi(() => articlesApiProvider.SearchArticles(blog, query, max, from)).ConfigureAwait(false);
			callback(articles, false);
		}

		public async void GetSavedArticles(GetArticlesCallback callback, byte max, long? from = null)
		{
			var articles = await cacheProvider.QueryArticles(a => a.IsSaved && (!from.HasValue || a.Date < from.Value), max).ConfigureAwait(false);
			callback(articles, false);
		}

		public async void GetUnreadArticles(GetArticlesCallback callback, byte max, long? from = null)
		{
			var articles = await cacheProvider.QueryArticles(a => !a.IsRead && (!from.HasValue || a.Date < from.Value), max).ConfigureAwait(false);
			callback(articles, false);
		}

		public int GetUnreadCount()
		{
			return cacheProvider.CountArticles(a => !a.IsRead);
		}

		/// <summary>
		/// Done when it returns, so an alert looked up right after no longer offers this article.
		/// </summary>
		public void MarkAsRead(string articleId)
		{
			var article = cacheProvider.GetArticle(articleId).Result;
			if (article != null && !article.IsRead)
			{
				article.IsRead = true;
				cacheProvider.UpdateArticle(article);
			}
		}

		/// <summary>
		/// Done when it returns, so a list reloaded right after shows no unread article.
		/// </summary>
		public void MarkAllUnreadArticlesAsRead()
		{
			var articles = cacheProvider.QueryArticles(a => !a.IsRead).Result;
			foreach (var article in articles)
			{
				article.IsRead = true;
				cacheProvider.UpdateArticle(article);
			}
		}

		public async Task DeleteAllSavedArticles()
		{
			var articles = await cacheProvider.QueryArticles(a => a.IsSaved).ConfigureAwait(false);
			foreach (var article in articles)
			{
				article.IsSaved = false;
				cacheProvider.UpdateArticle(article);
			}
		}

		/// <summary>
		/// Marks a cached article saved or not saved; an article missing from the cache is ignored.
		/// </summary>
		public async void SaveArticle(string articleId, bool isSaved)
		{
			var article = await cacheProvider.GetArticle(articleId).ConfigureAwait(false);
			if (article != null && article.IsSaved != isSaved)
			{
				article.IsSaved = isSaved;
				cacheProvider.UpdateArticle(article);
			}
		}

		public async void GetArticleDetailsById(string articleId, GetArticleDetailsCallback callback)
		{
			var cachedArticle = await cacheProvider.GetArticle(articleId).ConfigureAwait(false);
			var article = await GetDetails(cachedArticle, () => articlesApiProvider.GetArticleDetailsById(articleId)).ConfigureAwait(false);
			callback(article, false);
		}

		public async void GetArticleDetailsByPermalink(string permalink, GetArticleDetailsCallback callback)
		{
			var cachedArticle = await cacheProvider.GetArticleFromPermalink(permalink).ConfigureAwait(false);
			var article = await GetDetails(cachedArticle, () => articlesApiProvider.GetArticleDetailsByPermalink(permalink)).ConfigureAwait(false);
			callback(article, false);
		}

		public int GetArticlesCachedCount()
		{
			return cacheProvider.GetArticlesCount();
		}

		public int GetTagsCachedCount()
		{
			return cacheProvider.GetTagsCount();
		}

		public int GetCategoriesCachedCount()
		{
			return cacheProvider.GetCategoriesCount();
		}

		public int GetAuthorsCachedCount()
		{
			return cacheProvider.GetAuthorsCount();
		}

		public int GetTagArticleRelationsCachedCount()
		{
			return cacheProvider.GetTagArticleRelationsCount();
		}

		public int GetCategoryArticleRelationsCachedCount()
		{
			return cacheProvider.GetCategoryArticleRelationsCount();
		}

		/// <summary>
		/// The main list's API page; a page with articles starts a new refresh window.
		/// </summary>
		private async Task<List<Article>> GetArticlesFromApi(byte max, long? from)
		{
			var articles = await GetListFromApi(() => articlesApiProvider.GetArticles(blog, max: max, from: from)).ConfigureAwait(false);
			if (articles != null && articles.Count > 0 && !from.HasValue)
			{
				CoreSettings.LastUpdate = DateTime.Now;
			}
			return articles;
		}

		/// <summary>
		/// Null when offline or when the API fails. New articles are added to the cache; one
		/// already cached comes back with its stored read and saved state and content.
		/// </summary>
		private async Task<List<Article>> GetListFromApi(Func<Task<List<JsonArticle>>> request)
		{
			if (!CoreSettings.NetworkProvider.IsNetworkAvailable)
			{
				return null;
			}
			var jsonArticles = await request().ConfigureAwait(false);
			if (jsonArticles == null)
			{
				return null;
			}
			var articles = jsonArticles.ToArticles().ToList();
			foreach (var article in articles)
			{
				var cachedArticle = await cacheProvider.GetArticle(article.ArticleId).ConfigureAwait(false);
				if (cachedArticle == null)
				{
					cacheProvider.AddArticle(article);
				}
				else
				{
					article.IsRead = cachedArticle.IsRead;
					article.IsSaved = cachedArticle.IsSaved;
					article.Content = cachedArticle.Content;
				}
			}
			return articles;
		}

		/// <summary>
		/// The cached article when it has its content; otherwise the API's details, whose content
		/// is stored (the whole article when it was not cached). Null when neither can answer.
		/// </summary>
		private async Task<Article> GetDetails(Article cachedArticle, Func<Task<JsonArticleExtended>> request)
		{
			if (cachedArticle != null && !string.IsNullOrEmpty(cachedArticle.Content))
			{
				return cachedArticle;
			}
			if (!CoreSettings.NetworkProvider.IsNetworkAvailable)
			{
				return null;
			}
			var article = (await request().ConfigureAwait(false)).ToArticle();
			if (article == null)
			{
				return null;
			}
			if (cachedArticle == null)
			{
				cacheProvider.AddArticle(article);
			}
			else
			{
				cacheProvider.UpdateArticleContent(article);
				article.IsRead = cachedArticle.IsRead;
				article.IsSaved = cachedArticle.IsSaved;
			}
			return article;
		}
	}
}
