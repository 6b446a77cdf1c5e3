/*
 * Wraps a custom check's description text as a LanguageExt NewType, mapping null input to an empty
 * string, and passes its value to the shared checksum hash helper.
 */
using LanguageExt;
using Newtonsoft.Json;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    [JsonConverter(typeof(JsonStringConverter<CustomCheckDescription>))]
    public class CustomCheckDescription : NewType<CustomCheckDescription, string>
    {
        /// <summary>
        /// Value is therefore never null; new CustomCheckDescription(null) holds the same value as
        /// Empty.
        /// </summary>
        public CustomCheckDescription(string value) : base(value ?? string.Empty) { }

        public static readonly CustomCheckDescription Empty = New(string.Empty);

        /// <summary>
        /// Reads value.Value, so the argument itself must not be null.
        /// </summary>
        public static int GetChecksumHash(CustomCheckDescription value)
        {
            return ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value));
        }

    }

}
