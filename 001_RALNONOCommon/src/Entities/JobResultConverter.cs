/*
 * Rebuilds objects derived from JobResult out of JSON: it reads the FullAssemblyTypeName property
 * that JobResult stores, resolves that type and deserializes the object as that type.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RALNONO.Common.Entities
{
    public class JobResultConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Matches only the exact declared type JobResult, so a value declared as a subtype is
            // read normally. This also keeps the ToObject call below from re-entering this
            // converter for the resolved subtype.
            return objectType == typeof(JobResult);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JObject jsonObject = JObject.Load(reader);

            string typeName = jsonObject["FullAssemblyTypeName"].Value<string>();

            // Type.GetType returns null when the name cannot be resolved. That case, and a type
            // outside the JobResult hierarchy, become a JsonSerializationException.
            Type type = Type.GetType(typeName);

            if (type == null || !typeof(JobResult).IsAssignableFrom(type))
            {
                throw new JsonSerializationException($"Type '{typeName}' is not a {nameof(JobResult)} type.");
            }

            return jsonObject.ToObject(type, serializer);
        }

        /// <summary>
        /// With CanWrite false, Json.NET writes JobResult using its default contract and never
        /// calls WriteJson.
        /// </summary>
        public override bool CanWrite => false;

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }
    }
}
