/*
 * Deserializes JSON through Newtonsoft's JsonConvert as an alternative IJsonDeserializer.
 */
using Newtonsoft.Json;

namespace Zallatix.Mobile.Core.Json
{
	public class JsonDotNetDeserializer : IJsonDeserializer
	{
		public T Deserialize<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json);
		}
	}
}
