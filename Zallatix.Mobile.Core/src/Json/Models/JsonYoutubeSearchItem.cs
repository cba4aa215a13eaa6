/*
 * Ties one search result's identifier to its snippet details, both read as nested objects under
 * the id and snippet keys.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Zallatix.Mobile.Core.Json.Models
{
	[DataContract, JsonObject]
	class JsonYoutubeSearchItem
	{
        [DataMember(Name = "id"), JsonProperty("id")]
        public JsonYoutubeId Id { get; set; }

        [DataMember(Name = "snippet"), JsonProperty("snippet")]
        public JsonYoutubeSnippet Snippet { get; set; }
	}
}
