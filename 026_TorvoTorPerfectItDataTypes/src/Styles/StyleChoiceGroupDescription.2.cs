/*
 * Wraps a style choice group description string in its own type, which JsonStringConverter writes
 * to JSON as a plain string, and takes its checksum hash over the wrapped string.
 */
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    [JsonConverter(typeof(JsonStringConverter<StyleChoiceGroupDescription>))]
    public class StyleChoiceGroupDescription : NewType<StyleChoiceGroupDescription, string>
    {
        /// <summary>
        /// A null argument becomes an empty string, so Value is never null.
        /// </summary>
        public StyleChoiceGroupDescription(string value) : base(value ?? string.Empty)
        {
        }

        public static readonly StyleChoiceGroupDescription Empty = New(string.Empty);

        public static int GetChecksumHash(StyleChoiceGroupDescription value) => ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
            );
    }
}
