/*
 * Converts CheckId to JSON as a string for custom checks and as an integer otherwise. Reading
 * tries an integer first and falls back to the string conversion on any exception.
 */
using System;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.Core.Helpers.Json
{
    public class CheckIdConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var id = (CheckId)value;
            if (id.IsCustomCheck())
            {
                writer.WriteValue((string)id);
            }
            else
            {
                writer.WriteValue((int)id);
            }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            try
            {
                // Convert.ToInt32 also parses numeric text, so "42" comes back as an integer id.
                // Other text throws and takes the string path, and a JSON null gives zero.
                var intId = Convert.ToInt32(reader.Value);
                return new CheckId(intId);
            }
            catch
            {
                return (CheckId)Convert.ToString(reader.Value);
            }
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(CheckId);
        }
    }
}
