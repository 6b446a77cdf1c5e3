/*
 * Writes a wrapper of type T as the KeyValuePair in its public field Value, which the serializer
 * emits as an object with Key and Value members. Reading deserializes such a pair and hands it to
 * T's one-argument constructor.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TorvoTor.PerfectIt.Core.Helpers.Json
{
    public class JsonKeyValuePairConverter<T, TKey, TValue> : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var kvp = (KeyValuePair<TKey, TValue>)typeof (T).GetField("Value").GetValue(value);
            serializer.Serialize(writer, kvp);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var kvp = serializer.Deserialize<KeyValuePair<TKey, TValue>>(reader);
            return (T)Activator.CreateInstance(typeof(T), kvp);
        }

        public override bool CanConvert(Type objectType)
        {
            var valueProperty = objectType.GetProperty("Value");
            return valueProperty != null && valueProperty.PropertyType == typeof(KeyValuePair<TKey, TValue>);
        }

        /// <summary>
        /// Returns the Key member as text if the object has one, otherwise the Value member,
        /// otherwise null.
        /// </summary>
        private object GetValue(Type t, JObject item)
        {
            if (IsProperty("Key", item))
            {
                return item["Key"].ToString();
            }

            if (IsProperty("Value", item))
            {
                return item["Value"].ToString();
            }

            return null;
        }

        /// <summary>
        /// A member holding JSON null still counts as present, because the indexer returns a
        /// null-typed token rather than null.
        /// </summary>
        private bool IsProperty(string name, JObject item)
        {
            return item[name] != null;
        }
    }
}
