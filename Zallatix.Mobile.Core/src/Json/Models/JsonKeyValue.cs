/*
 * Carries an Id/Name pair, reused for authors, tags and categories in article JSON.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Zallatix.Mobile.Core.Json.Models
{
	[JsonObject, DataContract]
	public class JsonKeyValue
	{
		[JsonProperty, DataMember]
		public string Id { get; set; }

		[JsonProperty, DataMember]
		public string Name { get; set; }
	}
}
