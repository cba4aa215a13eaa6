/*
 * Deserializes JSON by encoding the string as UTF-8 bytes and reading them with
 * DataContractJsonSerializer, which honors DataMember names.
 */
using System.Text;
using System.IO;
using System.Runtime.Serialization.Json;

namespace Zallatix.Mobile.Core.Json
{
	public class DataContractDeserializer : IJsonDeserializer
	{
		public T Deserialize<T>(string json)
		{
			var stream = new MemoryStream(Encoding.UTF8.GetBytes(json));
			var deserializer = new DataContractJsonSerializer(typeof(T));

			return (T)deserializer.ReadObject(stream);
		}
	}
}
