/*
 * Wraps a style's unique id string for JSON and converts it to StyleUniqueId; the paired converter
 * rewrites parseable GUIDs through GuidHelper.ToLegacyValue on write and reads any token back as a
 * string.
 */
using System;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles
{
  using DataTypes.Helpers;
  using Newtonsoft.Json;
  using DataTypes.Styles;
  using LanguageExt;
  using static LanguageExt.Prelude;

  [JsonConverter(typeof(StyleUniqueIdDtoJsonConverter))]
  public class StyleUniqueIdDto
  {
    [JsonConstructor]
    public StyleUniqueIdDto(string value)
    {
      Value = value;
    }

    public string Value { get; set; }

    /// <summary>
    /// An unparseable Value does not fail; the result of GuidHelper.Create is used instead.
    /// </summary>
    public StyleUniqueId ToDomain() =>
      GuidHelper.Parse(Value)
        .IfNone(GuidHelper.Create())
        .Apply(StyleUniqueId.New);

    public static StyleUniqueIdDto FromDomain(StyleUniqueId value) =>
      new StyleUniqueIdDto(value?.ToString());
  }

  public class StyleUniqueIdDtoJsonConverter : JsonConverter
  {
    public StyleUniqueIdDtoJsonConverter()
    {
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
      var dto = (StyleUniqueIdDto)value;
      // If parsing or the legacy conversion yields nothing, the stored string is written
      // unchanged.
      GuidHelper.Parse(dto.Value)
        .Bind(GuidHelper.ToLegacyValue)
        .Match(
          some => writer.WriteValue(some.ToString()),
          () => writer.WriteValue(dto.Value));
    }

    public override object ReadJson(
      JsonReader reader,
      Type objectType,
      object existingValue,
      JsonSerializer serializer) =>
      new StyleUniqueIdDto(Convert.ToString(reader.Value));

    public override bool CanConvert(Type objectType) =>
      objectType == typeof(DataTypes.Dto.PerfectIt4.Checks.CheckIdDto);
  }
}
