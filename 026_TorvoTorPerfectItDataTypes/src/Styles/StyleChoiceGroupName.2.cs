/*
 * Wraps a style choice group name string in its own type, which JsonStringConverter writes to JSON
 * as a plain string, and takes its checksum hash over the wrapped string.
 */
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    [JsonConverter(typeof(JsonStringConverter<StyleChoiceGroupName>))]
    public class StyleChoiceGroupName : NewType<StyleChoiceGroupName, string>
    {
        /// <summary>
        /// A null argument becomes an empty string, so Value is never null.
        /// </summary>
        public StyleChoiceGroupName(string value) : base(value ?? string.Empty)
        {
        }

        public static readonly StyleChoiceGroupName Empty = New(string.Empty);

        public static int GetChecksumHash(StyleChoiceGroupName value) => ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
            );
    }
}
