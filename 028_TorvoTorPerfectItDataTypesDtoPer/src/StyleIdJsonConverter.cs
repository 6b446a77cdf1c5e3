/*
 * ReadJson builds a new StyleIdDto rather than filling existingValue, and WriteJson builds a
 * JObject from just the two properties, so any other StyleIdDto member stays out of the JSON.
 */
using System;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles
{
  using Newtonsoft.Json;
  using Newtonsoft.Json.Linq;

  /// <summary>
  /// Writes a StyleIdDto as an object of Name and Edition and reads it back.
  /// </summary>
  public class StyleIdJsonConverter : JsonConverter
  {
    public override bool CanConvert(Type objectType) => objectType == typeof(StyleIdDto);

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
      var dto = (StyleIdDto)value;
      new JObject { ["Name"] = dto.Name, ["Edition"] = dto.Edition }.WriteTo(writer);
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
      // A JSON null gives a null StyleIdDto rather than an empty one.
      if (reader.TokenType == JsonToken.Null)
      {
        return null;
      }

      var jObject = JObject.Load(reader);
      return new StyleIdDto
      {
        Name = (string)jObject["Name"],
        Edition = (decimal?)jObject["Edition"] ?? 0M
      };
    }
  }
}
