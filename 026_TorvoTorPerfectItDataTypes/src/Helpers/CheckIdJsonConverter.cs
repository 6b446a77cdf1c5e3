/*
 * Converts CheckId to and from JSON, writing custom checks as their string value and all others as
 * integers, and reading by trying the integer form before the string form.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
    internal sealed class CheckIdJsonConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            CheckId id = (CheckId) value;
            if (id.IsCustomCheck())
            {
                writer.WriteValue(id.Value);
            }
            else
            {
                // Convert.ToInt32 parses the stored value here, so a non-custom id must hold
                // numeric text.
                writer.WriteValue(Convert.ToInt32(id.Value));
            }
        }

        public override object ReadJson(
            JsonReader reader,
            Type objectType,
            object existingValue,
            JsonSerializer serializer
        )
        {
            try
            {
                // A JSON string such as "12" also parses here and becomes an integer id. A null
                // token converts to 0.
                return CheckId.New(Convert.ToInt32(reader.Value));
            }
            catch
            {
                return CheckId.New(Convert.ToString(reader.Value));
            }
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(CheckId);
        }
    }
}
