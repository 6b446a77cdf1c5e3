/*
 * Stores a LanguageExt Option<T> as one JSON integer. On write it reads T's int Index field, or
 * writes -1 for None. On read, -1 becomes None and any other number builds T through its
 * constructor that takes that int. CanConvert accepts only types whose Index property is an int.
 */
using Newtonsoft.Json;
using static LanguageExt.Prelude;
using System;
using System.Linq;

namespace TorvoTor.PerfectIt.DataTypes.Json
{
    public class JsonOptionIntConverter<T> : JsonConverter
    {
        public JsonOptionIntConverter()
        {

        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var option = (LanguageExt.Option<T>) value;

            int id = option.Match(a => (int)typeof(T).GetField(nameof(ListScopingType.Index)).GetValue(a), () => -1);

            writer.WriteValue(id);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var id = Convert.ToInt32(reader.Value);

            // Example: 3 reads back as Some(new T(3)). A Some whose Index is -1 writes -1 and
            // reads back as None.
            return id == -1 ? LanguageExt.Option<T>.None : Some((T)Activator.CreateInstance(typeof(T), id));
        }

        public override bool CanConvert(Type objectType)
        {
            var index = objectType.GetProperty(nameof(ListScopingType.Index));
            return index != null && index.PropertyType == typeof(int);
        }
    }
}
