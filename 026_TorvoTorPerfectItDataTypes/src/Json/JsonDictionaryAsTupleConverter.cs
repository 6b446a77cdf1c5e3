/*
 * Writes a Dictionary<TKey, TValue> as a JSON array of key and value tuples and rebuilds the
 * dictionary from such an array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Json
{
    /// <summary>
    /// There is a bug with ReadOnlyDictionary serialization, as outlined in https://github.com/JamesNK/Newtonsoft.Json/issues/1144
    /// So this adapter gets around it by serializing a list of tuples.
    /// </summary>
    /// <typeparam name="TKey">Dictionary Key type.</typeparam>
    /// <typeparam name="TValue">Dictionary Value type.</typeparam>
    public class JsonDictionaryAsTupleConverter<TKey, TValue> : JsonConverter
    {
        public JsonDictionaryAsTupleConverter()
        {
        }

        public override void WriteJson(
            JsonWriter writer,
            object value,
            JsonSerializer serializer)
        {
            // The Key and Value element names exist only at compile time, so each tuple is written
            // with the tuple's own Item1 and Item2 fields.
            IEnumerable<(TKey Key, TValue Value)> dictionary =
                ((Dictionary<TKey, TValue>)value).Map(a => (a.Key, a.Value));

            serializer.Serialize(writer, dictionary);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            IEnumerable<(TKey Key, TValue Value)> dictionary =
                serializer.Deserialize<IEnumerable<(TKey Key, TValue Value)>>(reader);
            // ToDictionary throws on a repeated key, and a JSON null gives a null result rather
            // than an empty dictionary.
            return dictionary?.ToDictionary(a => a.Key, a => a.Value);
        }

        /// <summary>
        /// Only the exact Dictionary&lt;TKey, TValue&gt; type matches, not subclasses or other
        /// dictionary types.
        /// </summary>
        public override bool CanConvert(Type objectType) =>
            objectType == typeof(Dictionary<TKey, TValue>);
    }
}
