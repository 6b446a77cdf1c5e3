/*
 * Stores a LanguageExt Option<T> as one JSON string. On write it reads T's string Index field, or
 * writes an empty string for None. On read, null or empty text becomes None and any other text
 * builds T through its constructor that takes that string. CanConvert accepts only types whose
 * Index property is a string.
 */
using Newtonsoft.Json;
using static LanguageExt.Prelude;
using System;

namespace TorvoTor.PerfectIt.DataTypes.Json
{
    public class JsonOptionStringConverter<T> : JsonConverter
    {
        public JsonOptionStringConverter()
        {

        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var option = (LanguageExt.Option<T>)value;

            string id = option.Match(a => (string)typeof(T).GetField(nameof(ListScopingType.Index)).GetValue(a), () => string.Empty);

            writer.WriteValue(id);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            string id = Convert.ToString(reader.Value);

            // A Some whose Index is null or empty writes null or empty text, which reads back as
            // None.
            return string.IsNullOrEmpty(id) ? LanguageExt.Option<T>.None : Some((T)Activator.CreateInstance(typeof(T), id));
        }

        public override bool CanConvert(Type objectType)
        {
            var index = objectType.GetProperty(nameof(ListScopingType.Index));
            return index != null && index.PropertyType == typeof(string);
        }
    }
}
