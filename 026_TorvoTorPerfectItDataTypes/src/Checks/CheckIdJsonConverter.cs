/*
 * Serializes a CheckId as a JSON string for custom checks and as a JSON integer otherwise, and
 * reads either form back by trying an integer first and falling back to a string.
 */
using System;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    internal sealed class CheckIdJsonConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer,
                                       object value,
                                       JsonSerializer serializer)
        {
            var checkId = (CheckId)value;

            if (checkId.IsCustomCheck())
            {
                writer.WriteValue(checkId.Value);
            }
            else
            {
                // Converts Value to int, so a non-custom id whose value isn't numeric throws here.
                writer.WriteValue(Convert.ToInt32(checkId.Value));
            }
        }

        public override object ReadJson(JsonReader reader,
                                        Type objectType,
                                        object existingValue,
                                        JsonSerializer serializer)
        {
            try
            {
                // A token like 42 or "42" converts and takes the numeric path; "abc" throws and is
                // retried as a string.
                return CheckId.New(Convert.ToInt32(reader.Value));
            }
            catch
            {
                return CheckId.New(Convert.ToString(reader.Value));
            }
        }

        public override bool CanConvert(Type objectType) => objectType == typeof(CheckId);
    }
}
