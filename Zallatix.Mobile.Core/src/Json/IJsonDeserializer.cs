/*
 * Turns a JSON string into an object of a type the caller chooses.
 */
namespace Zallatix.Mobile.Core.Json
{
    public interface IJsonDeserializer
    {
        T Deserialize<T>(string json);
    }
}
