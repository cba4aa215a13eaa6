/*
 * Adds the article body, Content, to the basic article fields; the extended ToArticle copies it
 * across.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Zallatix.Mobile.Core.Json.Models
{
	[DataContract, JsonObject]
	public class JsonArticleExtended : JsonArticle
	{
		public JsonArticleExtended()
			: base()
		{
		}

		[JsonProperty, DataMember]
		public string Content { get; set; }
	}
}
