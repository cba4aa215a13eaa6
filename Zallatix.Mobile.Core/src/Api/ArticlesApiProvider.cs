/*
 * Builds query-string URLs against CoreSettings.ApiServer for the article list, search and detail
 * endpoints. Each URL is handed to HttpClient.GetObjectAsync, which returns a task of the
 * deserialized JSON models. The list and search methods validate their arguments, collect
 * name/value pairs in a dictionary and add optional filters only when they carry a value. They
 * then URL-encode the values and join the pairs with '&'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Zallatix.Mobile.Core.Extensions;
using Zallatix.Mobile.Core.Json.Models;
using Newtonsoft.Json;

namespace Zallatix.Mobile.Core.Api
{
    internal class ArticlesApiProvider : ApiProvider
    {
        /// <summary>
        /// Returns the task without awaiting it, so argument exceptions are thrown synchronously to
        /// the caller, while network and parsing failures surface through the task.
        /// </summary>
        public Task<List<JsonArticle>> GetArticles(string blog, string tag = null, string category = null, string author = null, byte max = 10, bool? featured = null, long? from = null)
        {
            if (string.IsNullOrEmpty(blog)) throw new ArgumentNullException("blog");
            if (max < 0) throw new ArgumentOutOfRangeException("max");

            var parameters = new Dictionary<string, string>();
            parameters.Add("blog", blog);
            parameters.Add("max", max.ToString());

            if (!string.IsNullOrEmpty(tag)) parameters.Add("tag", tag);
            if (!string.IsNullOrEmpty(category)) parameters.Add("category", category);
            if (!string.IsNullOrEmpty(author)) parameters.Add("author", author);
            // Sent as lowercase literals, since bool.ToString() would give "True" or "False".
            if (featured.HasValue) parameters.Add("featured", featured.Value ? "true" : "false");
            if (from.HasValue) parameters.Add("from", from.ToString());

            // Only values are encoded: blog "my blog" with max 5 gives the pairs blog=my+blog and
            // max=5, joined by '&'.
            var queryParameters = string.Join(
                "&",
                parameters.Select(pair => string.Format("{0}={1}", pair.Key, WebUtility.UrlEncode(pair.Value))).ToArray());

            var url = CoreSettings.ApiServer + "/articles?" + queryParameters;
            return HttpClient.GetObjectAsync<List<JsonArticle>>(url);
        }

        public Task<List<JsonArticle>> SearchArticles(string blog, string query, byte max = 10, long? from = null)
        {
            if (string.IsNullOrEmpty(blog)) throw new ArgumentNullException("blog");
            if (string.IsNullOrEmpty(query)) throw new ArgumentNullException("query");
            // A byte is never negative, so zero is the only max this check rejects; 1 to 255 pass
            // through.
            if (max == 0) throw new ArgumentOutOfRangeException("max");

            var parameters = new Dictionary<string, string>();
            parameters.Add("blog", blog);
            parameters.Add("max", max.ToString());
            parameters.Add("query", query);
            if (from.HasValue) parameters.Add("from", from.ToString());

            var queryParameters = string.Join(
                "&",
                parameters.Select(pair => string.Format("{0}={1}", pair.Key, WebUtility.UrlEncode(pair.Value))).ToArray());

            var url = CoreSettings.ApiServer + "/search?" + queryParameters;
            return HttpClient.GetObjectAsync<List<JsonArticle>>(url);
        }

        public Task<JsonArticleExtended> GetArticleDetailsByPermalink(string permalink)
        {
            if (string.IsNullOrEmpty(permalink)) throw new ArgumentNullException("permalink");

            // Encoding keeps slashes, '?' or '&' in the permalink from breaking the query string.
            var url = CoreSettings.ApiServer + string.Format("/details?permalink={0}", WebUtility.UrlEncode(permalink));
            return HttpClient.GetObjectAsync<JsonArticleExtended>(url);
        }

        public Task<JsonArticleExtended> GetArticleDetailsById(string articleId)
        {
            if (string.IsNullOrEmpty(articleId)) throw new ArgumentNullException("articleId");

            var url = CoreSettings.ApiServer + string.Format("/details?id={0}", articleId);
            return HttpClient.GetObjectAsync<JsonArticleExtended>(url);
        }
    }
}
