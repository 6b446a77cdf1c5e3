/*
 * Converts CheckIdDto to and from JSON. Custom checks write their Value unchanged, and other
 * checks write it as an integer. Reading tries an integer first and falls back to the token's
 * text.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Checks;
using JetBrains.Annotations;
using Newtonsoft.Json;

[UsedImplicitly]
internal sealed class CheckIdConverter : JsonConverter
{
    public override bool CanConvert(Type objectType)
    {
        return objectType == typeof(CheckIdDto);
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        var casted = (CheckIdDto)value;
        if (casted.IsCustomCheck())
        {
            writer.WriteValue(casted.Value);
        }
        else
        {
            writer.WriteValue(Convert.ToInt32(casted.Value));
        }
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        try
        {
            // A token that Convert.ToInt32 rejects, such as "abc", falls to the catch and is read
            // as text.
            return new CheckIdDto(Convert.ToInt32(reader.Value));
        }
        catch
        {
            // ignored
        }

        return new CheckIdDto(Convert.ToString(reader.Value));
    }
}
