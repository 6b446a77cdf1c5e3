/*
 * Supplies JSON support for the style DTOs. A converter writes a dictionary keyed by choice-group
 * objects as an array of key/value pairs, and an image DTO carries raw bytes with conversions to
 * and from the domain BrandingImage.
 */
using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles;
using TorvoTor.PerfectIt.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Newtonsoft.Json writes dictionary keys as property-name strings, which loses object keys. This
/// converter writes each entry as a pair whose key is a full object.
/// </summary>
internal sealed class StyleChoiceMapConverter : JsonConverter {
    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) {
        var dictionary = (Dictionary<StyleChoiceGroupDto, List<StyleChoiceDto>>)value;
        serializer.Serialize(writer, dictionary.ToArray());
    }

    public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer) {
        // Rebuilds the dictionary from the pair array. ToDictionary throws ArgumentException if
        // two entries have equal StyleChoiceGroupDto keys.
        return serializer.Deserialize<KeyValuePair<StyleChoiceGroupDto, List<StyleChoiceDto>>[]>(reader)
            .ToDictionary(s => s.Key, s => s.Value);
    }

    public override bool CanConvert(System.Type objectType) {
        return objectType == typeof(Dictionary<StyleChoiceGroupDto, List<StyleChoiceDto>>);
    }
}

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles {
    public class BrandingImageDto {

        [JsonConverter(typeof(JsonByteArrayConverter))]
        public byte[] Value { get; set; }

        public BrandingImage ToDomain() {
            // The byte array is wrapped as a LanguageExt Seq, the form BrandingImage.New accepts.
            Seq<byte> args = Value.ToSeq<byte>();
            return BrandingImage.New(args);
        }

        public static BrandingImageDto FromDomain(BrandingImage value) {
            // The cast relies on BrandingImage converting to Seq<byte>, whose bytes are then
            // copied into a new array.
            return new BrandingImageDto { Value = ((Seq<byte>)value).ToArray<byte>() };
        }
    }
}
