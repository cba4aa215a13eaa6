/*
 * Sends a GET or a form-encoded POST and deserializes the reply text with
 * CoreSettings.JsonDeserializer. Any exception, whether from the network or from parsing, is
 * caught and default(T) is returned. A null result can therefore mean failure.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Zallatix.Mobile.Core.Extensions
{
	public static class HttpClientExtensions
	{
		public static async Task<T> GetObjectAsync<T>(this HttpClient http, string requestUri)
		{
			try
			{
				// GetStringAsync throws on a non-success status code, and the catch below turns
				// that into default(T).
				var response = await http.GetStringAsync(requestUri).ConfigureAwait(false);
				return CoreSettings.JsonDeserializer.Deserialize<T>(response);
			}
			catch (Exception)
			{
				return default(T);
			}
		}

		public static async Task<T> PostAsync<T>(this HttpClient http, string requestUri, Dictionary<string, string> values)
		{
			try
			{
				var content = new FormUrlEncodedContent (values);
				var response = await http.PostAsync (new Uri (requestUri), content);
				var responseString = await response.Content.ReadAsStringAsync ();
				return CoreSettings.JsonDeserializer.Deserialize<T> (responseString);
			}
			catch (Exception)
			{
				return default(T);
			}
		}
	}
}
