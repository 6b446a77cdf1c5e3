/*
 * Serializes a wrapper type T as its bare inner TValue and rebuilds the wrapper on reading, using
 * reflection on a public member named Value. WriteJson reads that member and writes only the inner
 * value. ReadJson deserializes a TValue and passes it to T's one-argument constructor. CanConvert
 * accepts exactly T, and only when its Value field or property has type TValue.
 */
using System;
using System.Reflection;
using Newtonsoft.Json;

namespace TorvoTor.DataTypes.Json
{
    public class JsonNewTypeConverter<T,TValue> : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // The field is tried first; when there is no such field or it holds null, the property
            // named Value is read instead.
            var fieldValue = typeof(T).GetField("Value")?.GetValue(value);
            var result = fieldValue != null
                ? (TValue)fieldValue
                : (TValue)typeof(T).GetProperty("Value")?.GetValue(value);
            serializer.Serialize(writer, result);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var innerValue = serializer.Deserialize<TValue>(reader);
            // The binding flags let a non-public constructor be used; a null inner value returns
            // default(T) without constructing anything.
            return innerValue != null
                ? Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[]{innerValue}, null)
                : default(T);
        }

        public override bool CanConvert(Type objectType)
        {
            var field = objectType.GetField("Value");
            var property = objectType.GetProperty("Value");
            // Because && binds tighter than ||, this reads as "is T, and either the field or the
            // property has type TValue".
            return objectType == typeof(T) && (field != null && field.FieldType == typeof(TValue) || property != null && property.PropertyType == typeof(TValue));
        }
    }
}
