/*
 * Converts CheckId values to and from JSON with Newtonsoft.Json. Custom checks are written as
 * their raw value and all other checks as an integer. Reading first tries to build an integer id
 * and falls back to a string id.
 */
namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    using System;
    using Newtonsoft.Json;

    using static LanguageExt.Prelude;

    internal class CheckIdJsonConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var checkId = (CheckId)value;

            if (checkId.IsCustomCheck())
            {
                writer.WriteValue(checkId.Value);
            }
            else
            {
                writer.WriteValue(Convert.ToInt32(checkId.Value));
            }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            try
            {
                // Any conversion failure, such as a non-numeric token, lands in the catch and is
                // retried as a string id.
                return CheckId.New(Convert.ToInt32(reader.Value));
            }
            catch
            {
                return CheckId.New(Convert.ToString(reader.Value));
            }
        }

        public override bool CanConvert(Type objectType) =>
            objectType == typeof(CheckId);
    }
}
