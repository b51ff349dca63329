using Newtonsoft.Json;

namespace RALNONO.Web.Wasm.Shared
{
    public static class JsonExtensions
    {
        /// <summary>
        /// The object as a JSON string.
        /// </summary>
        public static string ToJson(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
