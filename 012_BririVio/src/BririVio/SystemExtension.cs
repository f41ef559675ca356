/*
 * Deep-copies any object by serializing it to JSON with Newtonsoft.Json and deserializing it back.
 */
namespace BririVio
{
    public static class SystemExtension
    {
        public static T Clone<T>(this T source)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(source));
        }
    }
}
