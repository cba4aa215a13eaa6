/*
 * Stores articles, videos and their tags, categories and authors in a local SQLite file and reads
 * them back. Every public method opens a fresh connection through GetNewConnection, closes it in a
 * finally block, and holds one static lock for the whole database access. Articles are saved as
 * flat rows, with TagArticle and CategoryArticle rows as links. Reads rebuild each article's Tags,
 * Categories and Author from those link rows. The async article queries first collect ids under
 * the lock, release it, and then load each article through GetArticle.
 */
using SQLite.Net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zallatix.Mobile.Core.Providers
{
	class CacheProvider
	{
		/// <summary>
		/// Static, so every instance shares it. Calls on separate CacheProvider objects still never
		/// touch the file at the same time.
		/// </summary>
		static object locker = new object();

		/// <summary>
		/// Creates every table the other methods query. Any failure is rethrown as one exception
		/// that keeps the original as its inner exception.
		/// </summary>
		public CacheProvider()
		{
			try
			{
				lock (locker)
				{
					using (var conn = GetNewConnection())
					{
						try
						{
							conn.CreateTable<Article>();
							conn.CreateTable<Category>();
							conn.CreateTable<CategoryArticle>();
							conn.CreateTable<Tag>();
							conn.CreateTable<TagArticle>();
							conn.CreateTable<Author>();
							conn.CreateTable<Video>();
						}
						finally
						{
							conn.Close();
						}
					}
				}
			}
			catch (Exception ex) { throw new Exception("Failed to create cache provider", ex); }
		}

		/// <summary>
		/// Returns false when a video with the same key is already stored. Returns true only when
		/// the insert reports exactly one row.
		/// </summary>
		public bool AddVideo(Video video)
		{
			lock (locker)
			{
				using (var conn = GetNewConnection())
				{
					try
					{
						var result = conn.Find<Video>(video.VideoId);
						if (result == null)
						{
							return conn.Insert(video) == 1;
						}
						return false;
					}
					finally
					{
						conn.Close();
					}
				}
			}
		}

		/// <summary>
		/// Returns false if the article id already exists. Before the article row is written, it
		/// copies the author key from the nested Author and inserts that author if it is missing.
		/// After the article, it inserts each tag and category that is not yet stored. A link row
		/// is written for every tag and category, even ones that already existed.
		/// </summary>
		public bool AddArticle(Article article)
		{
			lock (locker)
			{
				using (var conn = GetNewConnection())
				{
					try
					{
						var result = conn.Find<Article>(article.ArticleId);
						if (result == null)
						{
							article.AuthorId = article.Author.AuthorId;
							if (conn.Find<Author>(article.AuthorId) == null)
							{
								conn.Insert(article.Author);
							}

							if (conn.Insert(article) == 1)
							{
								foreach (var tag in article.Tags)
								{
									if (conn.Find<Tag>(tag.TagId) == null)
									{
										conn.Insert(tag);
									}

									conn.Insert(new TagArticle()
									{
										TagId = tag.TagId,
										ArticleId = article.ArticleId
									});
								}

								foreach (var category in article.Categories)
								{
									if (conn.Find<Category>(category.CategoryId) == null)
									{
										conn.Insert(category);
									}

									conn.Insert(new CategoryArticle()
									{
										CategoryId = category.CategoryId,
										ArticleId = article.ArticleId
									});
								}

								conn.Close();
								return true;
							}

							// Reached when the article row insert does not report exactly one row.
							// The author may already have been inserted by then.
							throw new Exception("Cannot insert item in the cache");
						}

						return false;
					}
					finally
					{
						conn.Close();
					}
				}
			}
		}

		/// <summary>
		/// Only Content is copied onto the stored row, so the other fields of the argument are
		/// ignored. Returns false when the id is not stored.
		/// </summary>
		public bool UpdateArticleContent(Article article)
		{
			lock (locker)
			{
				using (var conn = GetNewConnection())
				{
					try
					{
						var result = conn.Find<Article>(article.ArticleId);
						if (result != null)
						{
							result.Content = article.Content;
							int updateResult = conn.Update(result);
							conn.Close();
							return updateResult == 1;
						}
						return false;
					}
					finally
					{
						conn.Close();
					}
				}
			}
		}
		
		/// <summary>
		/// The permalink lookup runs under the lock. The lock ends before the await, because C#
		/// does not allow await inside a lock body and GetArticle takes the same lock itself.
		/// </summary>
		public async Task<Article> GetArticleFromPermalink(string permalink)
		{
			Article result = null;
			lock (locker)
			{
				using (var conn = GetNewConnection())
				{
					try
					{
						result = GetArticlesTable(conn).Where(a => a.Permalink == permalink).FirstOrDefault();
					}
					finally
					{
						conn.Close();
					}
				}
			}

			if (result != null)
			{
				return await GetArticle(result.ArticleId).ConfigureAwait(false);
			}

			return null;
		}

		/// <summary>
		/// Returns an empty string rather than null when the id is not found. GetAuthorName and
		/// GetCategoryName work the same way.
		/// </summary>
		public Task<string> GetTagName(string tagId)
		{
			return Task.Factory.StartNew(() =>
			{
				lock (locker)
				{
					using (var conn = GetNewConnection())
					{
						try
						{
							var tag = conn.Find<Tag>(tagId);
							return tag == null ? string.Empty : tag.Name;
						}
						finally
						{
							conn.Close();
						}
					}
				}
			});
		}

		public Task<string> GetAuthorName(string authorId)
		{
			return Task.Factory.StartNew(() =>
			{
				lock (locker)
				{
					using (var conn = GetNewConnection())
					{
						try
						{
							var author = conn.Find<Author>(authorId);
							return author == null ? string.Empty : author.Name;
						}
						finally
						{
							conn.Close();
						}
					}
				}
			});
		}

		public Task<string> GetCategoryName(string categoryId)
		{
			return Task.Factory.StartNew(() =>
			{
				lock (locker)
				{
					using (var conn = GetNewConnection())
					{
						try
						{
							var category = conn.Find<Category>(categoryId);
							return category == null ? string.Empty : category.Name;
						}
						finally
						{
							conn.Close();
						}
					}
				}
			});
		}

		public Task<Video> GetVideo(string videoId)
		{
			return Task.Factory.StartNew(() =>
			{
				lock (locker)
				{
					using (var conn = GetNewConnection())
					{
						try
						{
							return conn.Find<Video>(videoId);
						}
						finally
						{
							conn.Close();
						}
					}
				}
			});
		}

		/// <summary>
		/// Runs on a task-pool thread. Returns null for an unknown id. Otherwise it fills Tags and
		/// Categories from the link tables, so both are non-null lists, possibly empty, and loads
		/// Author by AuthorId. If a link row points at a tag or category that Find does not locate,
		/// a null entry is added to the list.
		/// </summary>
		public Task<Article> GetArticle(string articleId)
		{
			return Task.Factory.StartNew(() =>
			{
				lock (locker)
				{
					using (var conn = GetNewConnection())
					{
						try
						{
							var article = conn.Find<Article>(articleId);
							if (article != null)
							{
								var tagArticles = conn.Table<TagArticle>().Where(ta => ta.ArticleId == articleId).ToList();
								article.Tags = new List<Tag>();
								if (tagArticles.Count > 0)
								{
									foreach (var tagArticle in tagArticles)
									{
										article.Tags.Add(conn.Find<Tag>(tagArticle.TagId));
									}
								}

								var categoryArticles = conn.Table<CategoryArticle>().Where(ca => ca.ArticleId == articleId).ToList();
								article.Categories = new List<Category>();
								{
									if (categoryArticles.Count > 0)
									{
										foreach (var categoryArticle in categoryArticles)
										{
											article.Categories.Add(conn.Find<Category>(categoryArticle.CategoryId));
										}
									}
								}

								article.Author = conn.Find<Author>(article.AuthorId);
							}
							return article;
						}
						finally
						{
							conn.Close();
						}
					}
				}
			});
		}

		/// <summary>
		/// Loads the ids one after another, so the result keeps the order of the input array. An
		/// unknown id adds a null entry in its place.
		/// </summary>
		public async Task<List<Article>> GetArticlesAsync(string[] articlesIds)
		{
			var articles = new List<Article>();
			foreach (var articleId in articlesIds)
			{
				var article = await GetArticle(articleId).ConfigureAwait(false);
				articles.Add(article);
			}
			return articles;
		}
		
		/// <summary>
		/// from is an exclusive upper bound on Date. For example, from = 1000 with max = 3 returns
		/// at most the three newest videos dated below 1000. Because max is a byte, one call
		/// returns at most 255 videos.
		/// </summary>
		public Task<List<Video>> GetVideos(byte max = 10, long? from = null)
		{
			return Task.Factory.StartNew(() =>
			{
				lock (locker)
				{
					using (var conn = GetNewConnection())
					{
						try
						{
							var table = GetVideosTable(conn);
							if (from.HasValue)
							{
								table = table.Where(a => a.Date < from);
							}

							var videos = table.OrderByDescending(a => a.Date).Take(max);

							return videos.ToList<Video>();
						}
						finally
						{
							conn.Close();
						}
					}
				}
			});
		}

		/// <summary>
		/// Like every other member, this method takes the shared lock, so it never reads while
		/// another caller writes to the same file.
		/// </summary>
		public List<Article> GetArticles(byte max = 10)
		{
			// This method is synchronous. It hydrates Tags, Categories and Author on its own
			// single connection, in the same way GetArticle does, rather than calling GetArticle
			// for each row.
			List<Article> resultList;
			lock (locker)
			using (var conn = GetNewConnection())
			{
				try
				{
					var table = GetArticlesTable(conn);
					var results = table.OrderByDescending(a => a.Date).Take(max).ToArray();

					resultList = results.ToList<Article>();
					foreach (var item in resultList)
					{
						var tagArticles = conn.Table<TagArticle>().Where(ta => ta.ArticleId == item.ArticleId).ToList();
						item.Tags = new List<Tag>();
						{
							if (tagArticles.Count > 0)
							{
								foreach (var tagArticle in tagArticles)
								{
									item.Tags.Add(conn.Find<Tag>(tagArticle.TagId));
								}
							}

							var categoryArticles = conn.Table<CategoryArticle>().Where(ca => ca.ArticleId == item.ArticleId).ToList();
							item.Categories = new List<Category>();
							if (categoryArticles.Count > 0)
							{
								foreach (var categoryArticle in categoryArticles)
								{
									item.Categories.Add(conn.Find<Category>(categoryArticle.CategoryId));
								}
							}

							item.Author = conn.Find<Author>(item.AuthorId);
						}
					}
				}
				finally
				{
					conn.Close();
				}
			}
			return resultList;
		}

		/// <summary>
		/// This and the following count methods each return the total number of rows in one table.
		/// </summary>
		public int GetArticlesCount()
		{
			int result = 0;
			lock (locker)
			{
				using (var conn = GetNewConnection())
				{
					try
					{
						result = GetArticlesTable(conn).Count();
					}
					finally
					{
						conn.Close();
					}
				}
			}

			return result;
		}

		public int GetVideosCount()
		{
			int result = 0;
			lock (locker)
			{
				using (var conn = GetNewConnection())
				{
					try
					{
						result = GetVideosTable(conn).Count();
					}
					finally
					{
						conn.Close();
					}
				}
			}

			return result;
		}

		public int GetTagsCount()
		{
			int result = 0;
			lock (locker)
			{
				using (var conn = GetNewConnection())
				{
					try
					{
						result = conn.Table<Tag>().Count();
					}
					finally
					{
						conn.Close();
					}
				}
			}

			return result;
		}

		public int GetCategoriesCount()
		{
			int result = 0;
			lock (locker)
			{
				using (var conn = GetNewConnection())
				{
					try
					{
						result = conn.Table<Category>().Count();
					}
					finally
					{
						conn.Close();
					}
				}
			}

			return result;
		}

		public int GetAuthorsCount()
		{
			int result = 0;
			lock (locker)
			{
				using (var conn = GetNewConnection())
				{
					try
					{
						result = conn.Table<Author>().Count();
					}
					finally
					{
						conn.Close();
					}
				}
			}
			return result;
		}

		public int GetTagArticleRelationsCount()
		{
			int result = 0;
			lock (locker)
			{
				using (var conn = GetNewConnection())
				{
					try
					{
						result = conn.Table<TagArticle>().Count();
					}
					finally
					{
						conn.Close();
					}
				}
			}
			return result;
		}

		public int GetCategoryArticleRelationsCount()
		{
			int result = 0;
			lock (locker)
			{
				using (var conn = GetNewConnection())
				{
					try
					{
						result = conn.Table<CategoryArticle>().Count();
					}
					finally
					{
						conn.Close();
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The ids are picked newest-first under the lock, with Date below from when from is given.
		/// Each id is then hydrated through the id overload, which takes the lock again for every
		/// article.
		/// </summary>
		public async Task<List<Article>> GetArticlesAsync(byte max = 10, long? from = null)
		{
			string[] articleIds = null;
			lock (locker)
			{
				using (var conn = GetNewConnection())
				{
					try
					{
						var table = GetArticlesTable(conn);
						if (from.HasValue)
						{
							table = table.Where(a => a.Date < from);
						}

						articleIds = table.OrderByDescending(a => a.Date).Take(max).ToList().Select(a => a.ArticleId).ToArray();
					}
					finally
					{
						conn.Close();
					}
				}
			}

			return await GetArticlesAsync(articleIds).ConfigureAwait(false);
		}

		/// <summary>
		/// The predicate is a Func, not an expression tree, so Where runs as LINQ to Objects over
		/// every Video row after it has been read. Without max, all matches are returned, newest
		/// first.
		/// </summary>
		public Task<List<Video>> QueryVideos(Func<Video, bool> predicate, int? max = null)
		{
			return Task.Factory.StartNew(() =>
			{
				lock (locker)
				{
					using (var conn = GetNewConnection())
					{
						try
						{
							IEnumerable<Video> resultList = GetVideosTable(conn).Where(predicate).OrderByDescending(a => a.Date);

							if (max.HasValue)
							{
								resultList = resultList.Take(max.Value);
							}

							return resultList.ToList<Video>();
						}
						finally
						{
							conn.Close();
						}
					}
				}
			});
		}

		/// <summary>
		/// Filters in memory like QueryVideos. The ordering does not change the count.
		/// </summary>
		public int CountArticles(Func<Article, bool> predicate)
		{
			lock (locker)
			{
				using (var conn = GetNewConnection())
				{
					try
					{
						var resultList = GetArticlesTable(conn).Where(predicate).OrderByDescending(a => a.Date);
						return resultList.Select(a => a.ArticleId).ToArray().Length;
					}
					finally
					{
						conn.Close();
					}
				}
			}
		}

		/// <summary>
		/// Queries the storage for articles, returns a task with a list of ordered results by date descending, 
		/// the predicate parameter define the filter.
		/// The max parameter define the maximum results you can get at once.
		/// </summary>
		public async Task<List<Article>> QueryArticles(Func<Article, bool> predicate, int? max = null)
		{
			// Only ids are collected under the lock. The full articles, with tags, categories and
			// author, are built afterwards by GetArticlesAsync, so the result keeps the
			// date-descending order.
			string[] articleIds = null;
			lock (locker)
			{
				using (var conn = GetNewConnection())
				{
					try
					{
						IEnumerable<Article> resultList = GetArticlesTable(conn).Where(predicate).OrderByDescending(a => a.Date);

						if (max.HasValue)
						{
							resultList = resultList.Take(max.Value);
						}
						articleIds = resultList.Select(a => a.ArticleId).ToArray();
					}
					finally
					{
						conn.Close();
					}
				}
			}

			return await GetArticlesAsync(articleIds).ConfigureAwait(false);
		}

		/// <summary>
		/// A null argument returns false without opening a connection. Update matches the row by
		/// primary key and does not touch the tag or category link rows. It returns true only when
		/// exactly one row changed.
		/// </summary>
		public bool UpdateArticle(Article cachedArticle)
		{
			if (cachedArticle != null)
			{
				lock (locker)
				{
					using (var conn = GetNewConnection())
					{
						try
						{
							return conn.Update(cachedArticle) == 1;
						}
						finally
						{
							conn.Close();
						}
					}
				}
			}
			return false;
		}

		TableQuery<Article> GetArticlesTable(SQLiteConnection sqlConnection)
		{
			return sqlConnection.Table<Article>();
		}

		TableQuery<Video> GetVideosTable(SQLiteConnection sqlConnection)
		{
			return sqlConnection.Table<Video>();
		}

		/// <summary>
		/// A new connection is made on each call, using the platform and file name from
		/// CoreSettings. It is never reused across calls, and every caller closes it in finally.
		/// </summary>
		SQLiteConnection GetNewConnection()
		{
			return new SQLiteConnection(CoreSettings.SQLitePlatform, CoreSettings.CacheFileName);
		}
	}
}
