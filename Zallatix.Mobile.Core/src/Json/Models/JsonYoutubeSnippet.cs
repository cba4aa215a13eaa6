/*
 * Holds a search result's publish time, title and thumbnail set. PublishedAt is nullable, so a
 * missing value deserializes to null rather than a default date.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Zallatix.Mobile.Core.Json.Models
{
	[DataContract, JsonObject]
	class JsonYoutubeSnippet
	{
        [DataMember(Name = "publishedAt"), JsonProperty("publishedAt")]
        public DateTime? PublishedAt { get; set; }

        [JsonProperty("title"), DataMember(Name = "title")]
        public string Title { get; set; }

        [JsonProperty("thumbnails"), DataMember(Name = "thumbnails")]
        public JsonYouTubeThumbnails Thumbnails { get; set; }
	}
}
