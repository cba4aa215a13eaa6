/*
 * Holds one thumbnail's image URL, read from the lowercase "url" JSON key.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Zallatix.Mobile.Core.Json.Models
{
	[JsonObject, DataContract]
	class JsonYouTubeThumbnail
	{
        [DataMember(Name = "url"), JsonProperty("url")]
        public string Url { get; set; }
	}
}
