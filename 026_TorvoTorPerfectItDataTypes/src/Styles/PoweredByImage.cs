using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using Utilities = TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <summary>
    /// PoweredByImage NewType
    /// </summary>
    public class PoweredByImage : NewType<PoweredByImage, Seq<byte>>
    {
        /// <summary>
        /// PoweredByImage constructor
        /// </summary>
        /// <param name="value">value</param>
        public PoweredByImage(Seq<byte> value) : base(value) { }

        /// <summary>
        /// Empty PoweredByImage value
        /// </summary>
        public static readonly PoweredByImage Empty = New(Seq<byte>.Empty);

        /// <summary>
        /// Create a checksum hash for this PoweredByImage
        /// </summary>
        public static int GetChecksumHash(PoweredByImage value)
        {
            // The checksum is computed from the wrapped bytes alone, so two images holding equal
            // byte sequences yield the same value.
            return ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<Seq<byte>>.Hash, value.Value));
        }
    }
}
