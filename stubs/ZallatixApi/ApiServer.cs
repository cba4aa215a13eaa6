// Stand-in for the blog's API server and the video search service: one local HTTP server that answers the core's API clients from data.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace ZallatixApi
{
	/// <summary>
	/// Listens on 127.0.0.1. Every answer is computed from the request and the data file; installations
	/// live in memory for the server's lifetime.
	/// </summary>
	public sealed class ApiServer : IDisposable
	{
		private const int DefaultMax = 10;
		private const int DefaultVideoResults = 5;
		private const int MaxVideoResults = 50;

		private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
		{
			PropertyNamingPolicy = null,
			Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
		};

		private readonly WebApplication app;
		private readonly ApiData data;
		private readonly HashSet<string> imagePaths;
		private readonly byte[] placeholderImage = PlaceholderImage.Create();
		private readonly InstallationStore installations = new InstallationStore();

		private ApiServer(WebApplication app, ApiData data)
		{
			this.app = app;
			this.data = data;
			this.imagePaths = data.ImagePaths();
		}

		/// <summary>
		/// The server's own address, e.g. http://127.0.0.1:41234 (no trailing slash).
		/// </summary>
		public string BaseUrl { get; private set; }

		/// <summary>
		/// Starts listening on 127.0.0.1 at the port (0 = any free port) and returns once it listens.
		/// The data file defaults to data.json beside this assembly.
		/// </summary>
		public static ApiServer Start(int port = 0, string dataFile = null)
		{
			if (dataFile == null)
			{
				dataFile = Path.Combine(Path.GetDirectoryName(typeof(ApiServer).Assembly.Location), "data.json");
			}

			var data = ApiData.Load(dataFile);

			var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
			builder.Logging.ClearProviders();
			// The host program or test owns Ctrl+C and shutdown, not the server.
			builder.Services.AddSingleton<IHostLifetime, QuietLifetime>();
			builder.WebHost.UseUrls(string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}", port));

			var server = new ApiServer(builder.Build(), data);
			server.MapEndpoints();
			server.app.StartAsync().GetAwaiter().GetResult();

			var addresses = server.app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>();
			server.BaseUrl = addresses.Addresses.First().TrimEnd('/');
			return server;
		}

		public void Dispose()
		{
			this.app.StopAsync().GetAwaiter().GetResult();
			this.app.DisposeAsync().AsTask().GetAwaiter().GetResult();
		}

		private void MapEndpoints()
		{
			// A malformed or missing parameter answers 400 with the reason.
			this.app.Use(async (context, next) =>
			{
				try
				{
					await next(context);
				}
				catch (BadRequestException e)
				{
					context.Response.StatusCode = StatusCodes.Status400BadRequest;
					await context.Response.WriteAsync(e.Message);
				}
			});

			this.app.MapGet("/articles", (Func<HttpRequest, IResult>)this.GetArticles);
			this.app.MapGet("/search", (Func<HttpRequest, IResult>)this.SearchArticles);
			this.app.MapGet("/details", (Func<HttpRequest, IResult>)this.GetDetails);

			var getOrPost = new[] { "GET", "POST" };
			this.app.MapMethods("/RegisterInstallation", getOrPost, (Func<HttpRequest, Task<IResult>>)this.RegisterInstallation);
			this.app.MapMethods("/UpdateInstallation", getOrPost, (Func<HttpRequest, Task<IResult>>)this.UpdateInstallation);
			this.app.MapMethods("/SubscribeChannel", getOrPost, (Func<HttpRequest, Task<IResult>>)(r => this.SetChannel(r, true)));
			this.app.MapMethods("/UnsubscribeChannel", getOrPost, (Func<HttpRequest, Task<IResult>>)(r => this.SetChannel(r, false)));
			this.app.MapMethods("/IsChannelSubscribed", getOrPost, (Func<HttpRequest, Task<IResult>>)this.IsChannelSubscribed);

			this.app.MapGet("/youtube/v3/search", (Func<HttpRequest, IResult>)this.SearchVideos);
			this.app.MapGet("/img/{**path}", (Func<HttpRequest, IResult>)this.GetImage);
		}

		#region Articles

		private IResult GetArticles(HttpRequest request)
		{
			var blog = this.data.FindBlog(Required(request.Query, "blog"));
			var max = Number(request.Query, "max", DefaultMax, 0, int.MaxValue);
			var from = OptionalLong(request.Query, "from");
			var featured = OptionalBool(request.Query, "featured");
			string tag = request.Query["tag"], category = request.Query["category"], author = request.Query["author"];

			if (blog == null) return Json(new object[0]);

			var articles = blog.Articles.Where(a =>
				(!from.HasValue || a.Date < from.Value)
				&& (string.IsNullOrEmpty(tag) || a.Tags.Contains(tag))
				&& (string.IsNullOrEmpty(category) || a.Categories.Contains(category))
				&& (string.IsNullOrEmpty(author) || a.Author == author)
				&& (!featured.HasValue || a.Featured == featured.Value));

			return Json(articles.Take(max).Select(a => this.ToJson(request, blog, a, false)).ToList());
		}

		/// <summary>
		/// The query matches case-insensitively in the title or the content, read as plain text.
		/// </summary>
		private IResult SearchArticles(HttpRequest request)
		{
			var blog = this.data.FindBlog(Required(request.Query, "blog"));
			var query = Required(request.Query, "query");
			var max = Number(request.Query, "max", DefaultMax, 0, int.MaxValue);
			var from = OptionalLong(request.Query, "from");

			if (blog == null) return Json(new object[0]);

			var articles = blog.Articles.Where(a =>
				(!from.HasValue || a.Date < from.Value)
				&& (PlainText(a.Title).Contains(query, StringComparison.OrdinalIgnoreCase)
					|| PlainText(a.Content).Contains(query, StringComparison.OrdinalIgnoreCase)));

			return Json(articles.Take(max).Select(a => this.ToJson(request, blog, a, false)).ToList());
		}

		private IResult GetDetails(HttpRequest request)
		{
			string id = request.Query["id"], permalink = request.Query["permalink"];
			if (string.IsNullOrEmpty(id) && string.IsNullOrEmpty(permalink))
			{
				throw new BadRequestException("Either id or permalink is required.");
			}

			foreach (var blog in this.data.Blogs)
			{
				var article = blog.Articles.FirstOrDefault(a => string.IsNullOrEmpty(id) ? blog.Permalink(a) == permalink : a.Id == id);
				if (article != null) return Json(this.ToJson(request, blog, article, true));
			}

			return Results.NotFound();
		}

		/// <summary>
		/// The JsonArticle shape (JsonArticleExtended with the content). NextArticleId is the next older
		/// article of the blog.
		/// </summary>
		private Dictionary<string, object> ToJson(HttpRequest request, BlogData blog, ArticleData article, bool withContent)
		{
			var own = OwnAddress(request);
			var index = blog.Articles.IndexOf(article);
			var json = new Dictionary<string, object>
			{
				{ "ArticleId", article.Id },
				{ "Permalink", blog.Permalink(article) },
				{ "Title", article.Title },
				{ "Cover", own + article.Cover },
				{ "Thumb", own + article.Thumb },
				{ "Date", article.Date },
				{ "IsFeatured", article.Featured },
				{ "IsLastMinutes", article.LastMinutes },
				{ "IsImportant", article.Important },
				{ "Author", blog.Authors.First(k => k.Id == article.Author) },
				{ "Tags", article.Tags.Select(t => blog.Tags.First(k => k.Id == t)).ToList() },
				{ "Categories", article.Categories.Select(c => blog.Categories.First(k => k.Id == c)).ToList() },
				{ "NextArticleId", index + 1 < blog.Articles.Count ? blog.Articles[index + 1].Id : null }
			};

			if (withContent) json.Add("Content", article.Content);
			return json;
		}

		private static string PlainText(string html)
		{
			return WebUtility.HtmlDecode(Regex.Replace(html ?? string.Empty, "<[^>]*>", " "));
		}

		#endregion

		#region Installations

		/// <summary>
		/// Answers the new installation's id as a bare number.
		/// </summary>
		private async Task<IResult> RegisterInstallation(HttpRequest request)
		{
			var values = await Parameters(request);
			if (!values.ContainsKey("platform")) throw new BadRequestException("platform is required.");

			return Json(this.installations.Register(values["platform"], values));
		}

		/// <summary>
		/// Answers the installation as it now stands; 404 for an unknown installation.
		/// </summary>
		private async Task<IResult> UpdateInstallation(HttpRequest request)
		{
			var values = await Parameters(request);
			var installation = this.installations.Update(InstallationId(values), values);
			return installation != null ? Json(installation) : Results.NotFound();
		}

		private async Task<IResult> SetChannel(HttpRequest request, bool subscribed)
		{
			var values = await Parameters(request);
			var installation = this.installations.SetChannel(InstallationId(values), ChannelName(values), subscribed);
			return installation != null ? Json(installation) : Results.NotFound();
		}

		/// <summary>
		/// Answers a bare true or false; 404 for an unknown installation.
		/// </summary>
		private async Task<IResult> IsChannelSubscribed(HttpRequest request)
		{
			var values = await Parameters(request);
			var subscribed = this.installations.IsSubscribed(InstallationId(values), ChannelName(values));
			return subscribed.HasValue ? Json(subscribed.Value) : Results.NotFound();
		}

		/// <summary>
		/// The query string's values, and the form's when the request posts one.
		/// </summary>
		private static async Task<Dictionary<string, string>> Parameters(HttpRequest request)
		{
			var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (var pair in request.Query) values[pair.Key] = pair.Value.ToString();

			if (request.HasFormContentType)
			{
				var form = await request.ReadFormAsync();
				foreach (var pair in form) values[pair.Key] = pair.Value.ToString();
			}

			return values;
		}

		private static long InstallationId(Dictionary<string, string> values)
		{
			string text;
			long id;
			if (!values.TryGetValue("installationId", out text) || !long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
			{
				throw new BadRequestException("installationId must be a number.");
			}

			return id;
		}

		private static string ChannelName(Dictionary<string, string> values)
		{
			string name;
			if (!values.TryGetValue("channelName", out name) || string.IsNullOrEmpty(name))
			{
				throw new BadRequestException("channelName is required.");
			}

			return name;
		}

		#endregion

		#region Video search

		/// <summary>
		/// The search response shape: items with id.videoId and a snippet (publishedAt, title, thumbnails),
		/// newest first, paged by pageToken. A request without key is refused.
		/// </summary>
		private IResult SearchVideos(HttpRequest request)
		{
			// Any non-empty key is accepted and its value is never checked, unlike the real video
			// search service, which rejects an unknown key; the 403 body here carries only code
			// and message, without the real error's list of errors and status.
			if (string.IsNullOrEmpty(request.Query["key"]))
			{
				var error = new { error = new { code = 403, message = "The request has no API key." } };
				return Results.Json(error, JsonOptions, statusCode: StatusCodes.Status403Forbidden);
			}

			var parts = Required(request.Query, "part").Split(',').Select(p => p.Trim()).ToList();
			if (parts.Any(p => p != "id" && p != "snippet")) throw new BadRequestException("part may name only id and snippet.");

			var maxResults = Number(request.Query, "maxResults", DefaultVideoResults, 0, MaxVideoResults);
			// The page token is the decimal offset of the page's first item in the full result
			// list, e.g. 5 after a first page of five, whereas the real service hands out opaque
			// token strings.
			var offset = Number(request.Query, "pageToken", 0, 0, int.MaxValue);
			var before = OptionalDate(request.Query, "publishedBefore");
			string channelId = request.Query["channelId"], order = request.Query["order"];

			var videos = this.data.Channels
				.Where(c => string.IsNullOrEmpty(channelId) || c.Id == channelId)
				.SelectMany(c => c.Videos.Select(v => new { Channel = c, Video = v }))
				.Where(cv => !before.HasValue || cv.Video.Published < before.Value)
				.OrderByDescending(cv => cv.Video.Date);

			// Only date order is accepted, and results come newest first even when order is
			// absent, whereas the real service defaults to relevance order and accepts others such
			// as viewCount or title.
			if (!string.IsNullOrEmpty(order) && order != "date") throw new BadRequestException("order must be date.");

			var found = videos.ToList();
			var own = OwnAddress(request);
			var items = found.Skip(offset).Take(maxResults).Select(cv =>
			{
				// Each item holds only id and snippet, and id.kind is plain video, where the real
				// service gives youtube#video and adds kind and etag to each item.
				var item = new Dictionary<string, object> { { "id", new { kind = "video", videoId = cv.Video.Id } } };
				if (parts.Contains("snippet"))
				{
					// The snippet has only publishedAt, channelId, title and thumbnails, and each
					// thumbnail only a url pointing back at this server; the real snippet also has
					// a description and a channel title, and its thumbnails give width and height.
					item.Add("snippet", new Dictionary<string, object>
					{
						{ "publishedAt", cv.Video.Published.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture) },
						{ "channelId", cv.Channel.Id },
						{ "title", cv.Video.Title },
						{ "thumbnails", VideoData.Sizes.ToDictionary(size => size, size => new { url = own + cv.Video.ImagePath(size) }) }
					});
				}

				return item;
			}).ToList();

			var next = offset + items.Count < found.Count ? (offset + items.Count).ToString(CultureInfo.InvariantCulture) : null;
			// The real service leaves nextPageToken out on the last page and gives only an
			// estimate in totalResults; here the token is written as null and totalResults is the
			// exact count of matching videos before paging, with no kind, etag or regionCode
			// beside them.
			return Json(new
			{
				nextPageToken = next,
				pageInfo = new { totalResults = found.Count, resultsPerPage = maxResults },
				items = items
			});
		}

		#endregion

		private IResult GetImage(HttpRequest request)
		{
			return this.imagePaths.Contains(request.Path.Value)
				? Results.Bytes(this.placeholderImage, "image/png")
				: Results.NotFound();
		}

		#region Parameters

		private static IResult Json(object value)
		{
			return Results.Json(value, JsonOptions);
		}

		private static string OwnAddress(HttpRequest request)
		{
			return request.Scheme + "://" + request.Host.Value;
		}

		private static string Required(IQueryCollection query, string name)
		{
			string value = query[name];
			if (string.IsNullOrEmpty(value)) throw new BadRequestException(name + " is required.");
			return value;
		}

		private static int Number(IQueryCollection query, string name, int missing, int min, int max)
		{
			string text = query[name];
			if (string.IsNullOrEmpty(text)) return missing;

			int value;
			if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) || value < min || value > max)
			{
				throw new BadRequestException(string.Format(CultureInfo.InvariantCulture, "{0} must be a number from {1} to {2}.", name, min, max));
			}

			return value;
		}

		private static long? OptionalLong(IQueryCollection query, string name)
		{
			string text = query[name];
			if (string.IsNullOrEmpty(text)) return null;

			long value;
			if (!long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
			{
				throw new BadRequestException(name + " must be a number.");
			}

			return value;
		}

		private static bool? OptionalBool(IQueryCollection query, string name)
		{
			string text = query[name];
			if (string.IsNullOrEmpty(text)) return null;

			bool value;
			if (!bool.TryParse(text, out value)) throw new BadRequestException(name + " must be true or false.");
			return value;
		}

		/// <summary>
		/// An ISO 8601 time, read as UTC when it names no zone.
		/// </summary>
		private static DateTime? OptionalDate(IQueryCollection query, string name)
		{
			string text = query[name];
			if (string.IsNullOrEmpty(text)) return null;

			DateTimeOffset value;
			if (!DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out value))
			{
				throw new BadRequestException(name + " must be an ISO 8601 time.");
			}

			return value.UtcDateTime;
		}

		#endregion

		private sealed class BadRequestException : Exception
		{
			public BadRequestException(string message)
				: base(message)
			{
			}
		}

		/// <summary>
		/// Takes no part in Ctrl+C or shutdown signals, so an in-test server leaves the test host alone.
		/// </summary>
		private sealed class QuietLifetime : IHostLifetime
		{
			public Task WaitForStartAsync(CancellationToken cancellationToken)
			{
				return Task.CompletedTask;
			}

			public Task StopAsync(CancellationToken cancellationToken)
			{
				return Task.CompletedTask;
			}
		}
	}
}
