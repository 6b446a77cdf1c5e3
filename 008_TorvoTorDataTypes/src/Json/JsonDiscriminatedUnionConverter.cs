using System;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TorvoTor.DataTypes.Json
{
    /// <summary>
    /// Writes a case of the union base T as its public fields plus the case name under "___type",
    /// and reads it back through the factory of the same name on the static class named T + "Con"
    /// beside T; the factory parameters are filled from the fields of the same name.
    /// </summary>
    public class JsonDiscriminatedUnionConverter<T> : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteStartObject();
            foreach (var fieldInfo in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                writer.WritePropertyName(fieldInfo.Name);
                serializer.Serialize(writer, fieldInfo.GetValue(value));
            }

            writer.WritePropertyName("___type");
            writer.WriteValue(value.GetType().Name);
            writer.WriteEndObject();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            var jsonObject = JObject.Load(reader);
            var caseName = jsonObject["___type"]?.ToObject<string>();
            var conType = typeof(T).Assembly.GetType(typeof(T).FullName + "Con");
            // The factory with the most parameters is taken, as in InvokeUnionConstructor.
            var factory = conType?.GetMethods(BindingFlags.Static | BindingFlags.Public)
                .Where(a => a.Name == caseName)
                .OrderByDescending(a => a.GetParameters().Length)
                .FirstOrDefault();
            if (factory == null)
                throw new JsonSerializationException($"{typeof(T).Name} has no case named {caseName}.");

            var arguments = factory.GetParameters()
                .Select(a => jsonObject[char.ToUpperInvariant(a.Name[0]) + a.Name.Substring(1)]?.ToObject(a.ParameterType, serializer))
                .ToArray();
            return factory.Invoke(null, arguments);
        }

        public override bool CanConvert(Type objectType) =>
            typeof(T).IsAssignableFrom(objectType);
    }
}
