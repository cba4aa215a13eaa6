/*
 * Identifies a search result by its kind string and video ID, both read from lower-camel JSON
 * keys.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Zallatix.Mobile.Core.Json.Models
{
	[JsonObject, DataContract]
	class JsonYoutubeId
	{
        [JsonProperty("kind"), DataMember(Name = "kind")]
        public string Kind { get; set; }

        [JsonProperty("videoId"), DataMember(Name = "videoId")]
        public string VideoId { get; set; }
	}
}
