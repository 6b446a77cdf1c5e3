/*
 * Writes a byte array as a JSON array of numbers instead of Json.NET's default base64 string, by
 * converting it to a List<byte> first, and reads such an array back into a byte array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Json
{
    public class JsonByteArrayConverter : Newtonsoft.Json.JsonConverter
    {
        public JsonByteArrayConverter()
        {
        }

        public override void WriteJson(
            JsonWriter writer,
            object value,
            JsonSerializer serializer)
        {
            var bytesList = ((byte[])value).ToList();
            serializer.Serialize(writer, bytesList);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var bytesList = serializer.Deserialize<List<byte>>(reader);
            // A JSON null deserializes to a null list, which is returned as null.
            return bytesList?.ToArray();
        }

        public override bool CanConvert(Type objectType) =>
            objectType == typeof(byte[]);
    }
}
