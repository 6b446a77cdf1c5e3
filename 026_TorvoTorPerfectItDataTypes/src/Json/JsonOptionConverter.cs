/*
 * Reads and writes LanguageExt Option values, turning unreadable or absent values into None.
 */
using System;
using System.Reflection;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Json
{
    /// <summary>
    /// Allows un-assigned properties on a JSON object to take the value <see cref="Option{T}.None"/>
    /// As the <see cref="OptionConverter{T}"/> provided in the standard <see cref="LanguageExt"/> library
    /// can't handle optional properties within JSON objects.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class JsonOptionConverter<T> : JsonConverter
    {
        public JsonOptionConverter()
        {
        }

        /// <summary>
        /// Some writes the inner value with the same serializer, while None writes an empty string
        /// rather than a JSON null.
        /// </summary>
        public override void WriteJson(
            JsonWriter writer,
            object value,
            JsonSerializer serializer)
        {
            ((Option<T>)value)
                .Match(
                    Some: a => serializer.Serialize(writer, a),
                    None: () => writer.WriteValue(string.Empty));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            try
            {
                // A JSON array is passed to the serializer as a whole Option<T>; any other token
                // is read as a plain T and wrapped in Some.
                return
                    reader.TokenType == JsonToken.StartArray
                        ? serializer.Deserialize<Option<T>>(reader)
                        : Prelude.Some(serializer.Deserialize<T>(reader));
            }
            catch
            {
                // Any failure, including Prelude.Some rejecting a null value, is returned as None
                // instead of being thrown.
                return Option<T>.None;
            }
        }

        public override bool CanConvert(Type objectType)
        {
            PropertyInfo pi = objectType.GetProperty(nameof(Option<T>.None));
            return pi != null && pi.PropertyType == typeof(T);
        }
    }
}
