/*
 * Serializes style events to JSON objects and reads them back through the StyleEventCon factory
 * methods. WriteJson writes the event's public fields by reflection and adds a lowercase "type"
 * property holding the class name. ReadJson turns that property into a factory method name and
 * passes the loaded object to JsonConverterHelpers.InvokeUnionConstructor. CanConvert limits the
 * converter to StyleEvent types that StyleEventCon can build.
 */
using System;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Linq;
using System.Reflection;
using TorvoTor.PerfectIt.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;

namespace TorvoTor.PerfectIt.DataTypes.Styles.Events
{
    public class StyleEventJsonConverter : JsonConverter
    {
        /// <summary>
        /// Writes the ordinary fields in reflection order, then Id, the class name under "type",
        /// the Type field and Timestamp last. Only public instance fields are written, so
        /// properties are left out.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var type = value.GetType();

            FieldInfo typeField = null;
            FieldInfo eventIdField = null;
            FieldInfo timestampField = null;

            writer.WriteStartObject();

            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                var fieldName = field.Name;

                switch (fieldName)
                {
                    case "Type":
                        typeField = field;
                        continue;
                    case "Id":
                        eventIdField = field;
                        continue;
                    case "Timestamp":
                        timestampField = field;
                        continue;
                    default:
                        writer.WritePropertyName(fieldName);
                        serializer.Serialize(writer, field.GetValue(value));
                        break;
                }
            }

            if (eventIdField != null)
            {
                writer.WritePropertyName(eventIdField.Name);
                serializer.Serialize(writer, eventIdField.GetValue(value));
            }

            // Holds the class name, for example CreatedStyleEvent, which ReadJson uses directly as
            // the factory name because it ends in Event. It is written beside the field named
            // Type, which keeps its own capitalised name.
            writer.WritePropertyName("type");
            writer.WriteValue(type.Name);

            if (typeField != null)
            {
                writer.WritePropertyName(typeField.Name);
                serializer.Serialize(writer, typeField.GetValue(value));
            }

            if (timestampField != null)
            {
                writer.WritePropertyName(timestampField.Name);
                serializer.Serialize(writer, timestampField.GetValue(value));
            }

            writer.WriteEndObject();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Parses JSON numbers with fractions as decimal, so decimal values such as an edition
            // keep their digits.
            reader.FloatParseHandling = FloatParseHandling.Decimal;

            var jsonObject = JObject.Load(reader);
            var typeToken = jsonObject?["type"];
            var typeName = typeToken?.Type == JTokenType.String ? (string)typeToken : null;
            // A class name as written by WriteJson already ends in "Event" and names the factory
            // method directly. Otherwise adds "Event" to the type value, so a type such as
            // CreatedStyle names the factory method CreatedStyleEvent. If "type" is missing, the
            // result is just "Event".
            var discriminator = typeName != null && typeName.EndsWith("Event", StringComparison.Ordinal)
                ? typeName
                : typeToken?.ToObject(typeof(StyleEventType)) + "Event";
            return JsonConverterHelpers.InvokeUnionConstructor(jsonObject, typeof(StyleEventCon), discriminator);
        }

        /// <summary>
        /// Requires three things: the type derives from StyleEvent, it has a property named
        /// Instance, and StyleEventCon has a public method whose name is exactly the type's name.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return typeof(StyleEvent).IsAssignableFrom(objectType) &&
                   objectType.GetRuntimeProperties().Any(p => p.Name == "Instance") &&
                   typeof(StyleEventCon).GetMethods().Any(x => x.Name == objectType.Name);
        }

        /// <summary>
        /// Upper-cases only the first character, so "createdStyle" becomes "CreatedStyle". Null
        /// input and empty input each throw.
        /// </summary>
        public static string FirstCharToUpper(string input)
        {
            switch (input)
            {
                case null: throw new ArgumentNullException(nameof(input));
                case "": throw new ArgumentException($"{nameof(input)} cannot be empty", nameof(input));
                default: return input.First().ToString().ToUpper() + input.Substring(1);
            }
        }
    }

}
