// Stand-in for the global reflex engine (the rule engine that runs reflexes is not rebuilt here): the members the server calls.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RALNONO.Common.GlobalReflex.GR.ReflexTypes
{
    /// <summary>Reads and writes a reflex condition as plain JSON.</summary>
    public class BaseGRConditionConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return false;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return JToken.Load(reader).ToObject(objectType);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            JToken.FromObject(value).WriteTo(writer);
        }
    }
}
