/*
 * Stores a Map<TKey, bool> as a JSON array of booleans whose positions come from the keys. TKey
 * needs a public Index field and a constructor taking an int, and a round trip holds only when
 * that constructor sets Index to the position it is given.
 */
using System;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TorvoTor.PerfectIt.DataTypes.Json
{
    public class JsonMapBooleanConverter<TKey> : JsonConverter
    {
        public JsonMapBooleanConverter()
        {
        }

        public override void WriteJson(
            JsonWriter writer,
            object value,
            JsonSerializer serializer)
        {
            Map<TKey, bool> m = (Map<TKey, bool>)value;

            bool[] ret = m
                .AsEnumerable()
                .Map(a => ((int)typeof(TKey).GetField("Index").GetValue(a.Item1), a.Item2))
                .To2DArray();

            writer.WriteStartArray();

            foreach (bool val in ret)
            {
                writer.WriteValue(val);
            }

            writer.WriteEndArray();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            Map<TKey, bool> ret = Map<TKey, bool>.Empty;
            var array = JToken.Load(reader);

            int index = 0;
            foreach (var token in array.Children())
            {
                // The key for the element at position i is built by passing i to TKey's
                // constructor, so an empty array gives an empty map.
                var key = (TKey)Activator.CreateInstance(typeof(TKey), index);
                var val = token.Value<bool>();
                ret = ret.Add(key, val);
                index++;
            }
            return ret;
        }

        public override bool CanConvert(Type objectType) =>
            objectType == typeof(Map<TKey, bool>);
    }
}
