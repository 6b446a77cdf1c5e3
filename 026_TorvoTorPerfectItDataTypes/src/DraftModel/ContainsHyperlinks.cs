using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// Serialized through the converter typed for this type and its bool value, so
    /// the JSON shape follows that converter.
    /// </summary>
    [JsonConverter(typeof(JsonNewTypeConverter<ContainsHyperlinks, bool>))]
    public class ContainsHyperlinks : NewType<ContainsHyperlinks, bool>
    {
        public ContainsHyperlinks(bool value) : base(value) { }

        public static readonly ContainsHyperlinks Empty = ContainsHyperlinks.New(false);

        /// <summary>
        /// Only the wrapped flag feeds the checksum hash, so two values with the same flag always
        /// hash alike.
        /// </summary>
        public static int GetChecksumHash(ContainsHyperlinks value) => ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<bool>.Hash, value.Value)
            );
    }
}
