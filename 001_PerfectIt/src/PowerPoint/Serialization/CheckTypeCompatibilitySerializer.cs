/*
 * Json.NET converter that reads CheckType values only, accepting an object with an Id property or
 * a bare numeric value. Both forms go through CheckTypes.GetById, and an unknown id becomes
 * CheckType.Empty. Writing is left to default serialization.
 */
using System;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static PerfectId.Logging.Attributes;

namespace PerfectIt.PowerPoint.Serialization
{
    public class CheckTypeCompatibilitySerializer : JsonConverter
    {
        /// <summary>
        /// With CanWrite false, Json.NET serializes CheckType without this converter, so WriteJson
        /// is not reached.
        /// </summary>
        [AutoTrace(LogOperatorResults.OncePerMethod)]
        public override bool CanWrite => false;
        [AutoTrace(LogOperatorResults.OncePerMethod)]
        public override bool CanRead => true;

        [AutoTrace(LogOperatorResults.Always)]
        public override bool CanConvert(Type objectType) => objectType == typeof(CheckType);

        [AutoTrace(LogOperatorResults.OncePerMethod)]
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // use the default serialization
            throw new InvalidOperationException("Use default serialization.");          
        }

        [AutoTrace(LogOperatorResults.OncePerMethod)]
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var result = CheckType.Empty;
            // Object form: for example {"Id": 5} is looked up as CheckId 5.
            if (reader.TokenType == JsonToken.StartObject)
            {
                var o = JObject.Load(reader);
                var id = o.GetValue("Id");
                var check = CheckTypes.GetById((CheckId)id.Value<int>());
                result = check.IfNone(CheckType.Empty);
            }
            else
            {
                // Scalar form: 5 or "5" both convert to 5, and a null token value converts to 0.
                var check = CheckTypes.GetById((CheckId)Convert.ToInt32(reader.Value));
                result = check.IfNone(CheckType.Empty);
            }
            return result;
        }
    }
}
