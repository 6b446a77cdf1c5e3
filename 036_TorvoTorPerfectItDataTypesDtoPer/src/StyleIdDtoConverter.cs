/*
 * Reads StyleIdDto from JSON by hand and never writes it. An array token is handed back to the
 * serializer as an Option, and an object is read for Name and Edition by property name, ignoring
 * case. Any other token or any read error yields an empty StyleIdDto instead of throwing.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles;
using LanguageExt;
using Newtonsoft.Json;

internal sealed class StyleIdDtoConverter : JsonConverter
{
    public override bool CanConvert(Type objectType)
    {
        return objectType == typeof(StyleIdDto);
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        try
        {
            if (reader.TokenType == JsonToken.StartArray)
            {
                // A None result gives a fresh default StyleIdDto.
                return serializer.Deserialize<Option<StyleIdDto>>(reader)
                    .Match(result => result, () => new StyleIdDto());
            }

            if (reader.TokenType != JsonToken.StartObject)
            {
                // Thrown only to reach the catch below, so scalars such as a bare string become an
                // empty StyleIdDto.
                throw new JsonException();
            }

            var model = new StyleIdDto();
            // Reads property by property until the closing brace; unknown properties are
            // skipped together with their values.
            while (reader.Read())
            {
                if (reader.TokenType == JsonToken.EndObject)
                {
                    break;
                }

                if (reader.TokenType != JsonToken.PropertyName)
                {
                    throw new JsonException();
                }

                var propertyName = reader.Value as string;
                // Matching ignores case, so "name" and "NAME" both fill Name.
                if (string.Equals(propertyName, "Name", StringComparison.OrdinalIgnoreCase))
                {
                    model.Name = reader.ReadAsString();
                }
                else if (string.Equals(propertyName, "Edition", StringComparison.OrdinalIgnoreCase))
                {
                    // A null edition becomes zero.
                    model.Edition = reader.ReadAsDecimal() ?? 0.0m;
                }
                else
                {
                    reader.Skip();
                }
            }

            return model;
        }
        catch
        {
            // If we have a problem reading then there's something wrong that's out of our control
            // but doesn't stop things.
            return new StyleIdDto();
        }
    }

    /// <summary>
    /// With CanWrite false the serializer does not call WriteJson, so writing falls back to default
    /// handling with the JsonProperty settings.
    /// </summary>
    public override bool CanWrite => false;

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        throw new NotSupportedException();
    }
}
