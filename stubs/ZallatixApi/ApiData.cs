// Stand-in for the blog API server's and the video search service's stores: the blogs, articles and videos read from data.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace ZallatixApi
{
	/// <summary>
	/// The data file: blogs with their authors, categories, tags and articles, and video channels.
	/// </summary>
	internal sealed class ApiData
	{
		public List<BlogData> Blogs { get; set; }

		public List<ChannelData> Channels { get; set; }

		/// <summary>
		/// Reads the file and checks that every article names a known author, category and tag.
		/// </summary>
		public static ApiData Load(string path)
		{
			var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
			var data = JsonSerializer.Deserialize<ApiData>(File.ReadAllText(path), options);
			data.Blogs = data.Blogs ?? new List<BlogData>();
			data.Channels = data.Channels ?? new List<ChannelData>();

			foreach (var blog in data.Blogs)
			{
				blog.Articles = blog.Articles.OrderByDescending(a => a.Date).ToList();
				foreach (var article in blog.Articles)
				{
					Check(blog.Authors, new[] { article.Author }, article);
					Check(blog.Categories, article.Categories, article);
					Check(blog.Tags, article.Tags, article);
				}
			}

			foreach (var channel in data.Channels)
			{
				channel.Videos = channel.Videos.OrderByDescending(v => v.Date).ToList();
			}

			return data;
		}

		public BlogData FindBlog(string id)
		{
			return this.Blogs.FirstOrDefault(b => b.Id == id);
		}

		/// <summary>
		/// Image paths that the answers hand out: article covers and thumbs, and three sizes per video.
		/// </summary>
		public HashSet<string> ImagePaths()
		{
			var paths = new HashSet<string>(StringComparer.Ordinal);
			foreach (var article in this.Blogs.SelectMany(b => b.Articles))
			{
				paths.Add(article.Cover);
				paths.Add(article.Thumb);
			}

			foreach (var video in this.Channels.SelectMany(c => c.Videos))
			{
				foreach (var size in VideoData.Sizes)
				{
					paths.Add(video.ImagePath(size));
				}
			}

			return paths;
		}

		private static void Check(List<KeyValueData> known, IEnumerable<string> ids, ArticleData article)
		{
			foreach (var id in ids)
			{
				if (!known.Any(k => k.Id == id))
				{
					throw new InvalidDataException(string.Format("Article {0} names unknown id '{1}'.", article.Id, id));
				}
			}
		}
	}

	internal sealed class BlogData
	{
		public string Id { get; set; }

		/// <summary>
		/// Address that permalinks start with.
		/// </summary>
		public string Site { get; set; }

		public List<KeyValueData> Authors { get; set; }

		public List<KeyValueData> Categories { get; set; }

		public List<KeyValueData> Tags { get; set; }

		/// <summary>
		/// Newest first once loaded.
		/// </summary>
		public List<ArticleData> Articles { get; set; }

		public string Permalink(ArticleData article)
		{
			return this.Site + "/" + article.Slug;
		}
	}

	internal sealed class KeyValueData
	{
		public string Id { get; set; }

		public string Name { get; set; }
	}

	internal sealed class ArticleData
	{
		public string Id { get; set; }

		public string Slug { get; set; }

		/// <summary>
		/// HTML text: may hold entities such as &amp;amp;.
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Unix time in seconds.
		/// </summary>
		public long Date { get; set; }

		public string Author { get; set; }

		public List<string> Categories { get; set; } = new List<string>();

		public List<string> Tags { get; set; } = new List<string>();

		public bool Featured { get; set; }

		public bool LastMinutes { get; set; }

		public bool Important { get; set; }

		/// <summary>
		/// Path on the server's own address.
		/// </summary>
		public string Cover { get; set; }

		public string Thumb { get; set; }

		public string Content { get; set; }
	}

	internal sealed class ChannelData
	{
		public string Id { get; set; }

		/// <summary>
		/// Newest first once loaded.
		/// </summary>
		public List<VideoData> Videos { get; set; }
	}

	internal sealed class VideoData
	{
		public static readonly string[] Sizes = { "default", "medium", "high" };

		public string Id { get; set; }

		public string Title { get; set; }

		/// <summary>
		/// Unix time in seconds.
		/// </summary>
		public long Date { get; set; }

		public DateTime Published
		{
			get { return DateTime.UnixEpoch.AddSeconds(this.Date); }
		}

		public string ImagePath(string size)
		{
			return string.Format("/img/v/{0}-{1}.png", this.Id, size);
		}
	}
}
