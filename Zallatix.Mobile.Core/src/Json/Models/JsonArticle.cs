/*
 * Describes an article as received from the API. Each member carries both attribute sets, so
 * either Json.NET or DataContractJsonSerializer can read it. With no explicit names given, the
 * JSON keys must match the property names exactly. Author, Tags and Categories are nested Id/Name
 * objects. Date is a raw long that ToArticle copies to Article.Date without conversion.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using PCLWebUtility;
using Zallatix.Mobile.Core.Extensions;

namespace Zallatix.Mobile.Core.Json.Models
{
	[DataContract, JsonObject]
	public class JsonArticle
	{
		public JsonArticle()
		{
		}

		[JsonProperty, DataMember]
		public string ArticleId { get; set; }

		[JsonProperty, DataMember]
		public string Permalink { get; set; }

		[JsonProperty, DataMember]
		public string Title { get; set; }

		[JsonProperty, DataMember]
		public string Cover { get; set; }

		[JsonProperty, DataMember]
		public string Thumb { get; set; }

		[JsonProperty, DataMember]
		public long Date { get; set; }

		[JsonProperty, DataMember]
		public bool IsFeatured { get; set; }

		[JsonProperty, DataMember]
		public bool IsLastMinutes { get; set; }

		[JsonProperty, DataMember]
		public bool IsImportant { get; set; }

		[JsonProperty, DataMember]
		public JsonKeyValue Author { get; set; }

		[JsonProperty, DataMember]
		public List<JsonKeyValue> Tags { get; set; }

		[JsonProperty, DataMember]
		public List<JsonKeyValue> Categories { get; set; }

		[JsonProperty, DataMember]
		public string NextArticleId { get; set; }
	}
}
