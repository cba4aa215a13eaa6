/*
 * Maps one page of a video search response: the token for requesting the next page and the result
 * items. Property names are bound to the lower-camel JSON keys.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Zallatix.Mobile.Core.Json.Models
{
	[JsonObject, DataContract]
	class JsonYouTubeSearchResponse
	{
        [JsonProperty("nextPageToken"), DataMember(Name = "nextPageToken")]
        public string NextPageToken { get; set; }

        [JsonProperty("items"), DataMember(Name = "items")]
        public List<JsonYoutubeSearchItem> Items { get; set; }
	}
}
