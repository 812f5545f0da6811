// Stand-in for the maker's unpublished Evrifen.Service.Utilities library: the two extensions FacebookHttpLib calls.
using Newtonsoft.Json;

namespace Evrifen.Service.Utilities
{
    public static class Extensions
    {
        // Type names ride along where a value's class differs from its declared type, so subclasses survive the copy.
        private static readonly JsonSerializerSettings CloneSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Deep copy through a JSON round trip.
        /// </summary>
        public static T DeepClone<T>(this T source)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source, typeof(T), CloneSettings), CloneSettings);
        }
    }
}
