// Stand-in for the outside library WcfHelper: the JSON settings, with their named converters, that the whole process serializes with.
using System.Collections.Concurrent;
using System.Linq;
using Newtonsoft.Json;

namespace WcfHelper.Common.Extensions
{
    public static class JsonExtensions
    {
        private static readonly ConcurrentDictionary<string, JsonConverter> _converters = new ConcurrentDictionary<string, JsonConverter>();

        /// <summary>Adds or replaces the converter of that name; it takes effect at the next SetJsonSettings.</summary>
        public static void AddConverter(string name, JsonConverter converter)
        {
            _converters[name] = converter;
        }

        /// <summary>Makes JsonConvert's default settings use the added converters.</summary>
        public static void SetJsonSettings()
        {
            var converters = _converters.Values.ToList();
            JsonConvert.DefaultSettings = () => new JsonSerializerSettings { Converters = converters.ToList() };
        }
    }
}
