/*
 * Groups a search result's three thumbnail sizes under the keys default, medium and high. A size
 * that is absent from the JSON stays null.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Zallatix.Mobile.Core.Json.Models
{
	[JsonObject, DataContract]
	class JsonYouTubeThumbnails
	{
        [DataMember(Name = "default"), JsonProperty("default")]
        public JsonYouTubeThumbnail Default { get; set; }

        [DataMember(Name = "medium"), JsonProperty("medium")]
        public JsonYouTubeThumbnail Medium { get; set; }

        [DataMember(Name = "high"), JsonProperty("high")]
        public JsonYouTubeThumbnail High { get; set; }
	}
}
