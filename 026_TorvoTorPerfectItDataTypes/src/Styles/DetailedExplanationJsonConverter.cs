/*
 * Serializes a DetailedExplanation to JSON as its bare Value and reads it back by turning the
 * token into a string, HTML-decoding it, and passing the result to DetailedExplanation.New.
 */
using LanguageExt;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    using System;
    using System.Net;
    using Newtonsoft.Json;
    using static Prelude;

    internal sealed class DetailedExplanationJsonConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var namespaceValue = (DetailedExplanation)value;
            writer.WriteValue(namespaceValue.Value);
        }

        public override object ReadJson(
            JsonReader reader,
            Type objectType,
            object existingValue,
            JsonSerializer serializer)
        {
            var value = Convert.ToString(reader.Value);
            // HTML entities such as &amp; become plain characters before New receives the text,
            // but WriteJson does not encode them again.
            return DetailedExplanation.New(WebUtility.HtmlDecode(value));
        }

        public override bool CanConvert(Type objectType) => objectType == typeof(DetailedExplanation);
    }
}
