/*
 * Writes a wrapper of type T as the bare integer in its public field Value, and reads an integer
 * back by passing it to T's one-argument constructor.
 */
using System;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.Core.Helpers.Json
{
    public class JsonIntConverter<T> : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Reads the field through typeof(T), so value must be a T.
            writer.WriteValue((int)typeof(T).GetField("Value").GetValue(value));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var intId = Convert.ToInt32(reader.Value);
            return (T)Activator.CreateInstance(typeof(T), intId);
        }

        public override bool CanConvert(Type objectType)
        {
            var valueProperty = objectType.GetProperty("Value");
            return valueProperty != null && valueProperty.PropertyType == typeof(int);
        }
    }
}
