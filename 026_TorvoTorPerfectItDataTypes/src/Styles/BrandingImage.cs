using Newtonsoft.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json.Linq;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <summary>
    /// Represents the data for a branding image.
    ///
    /// Use <c>BrandingImage.Empty</c> to get an empty BrandingImage instance.
    /// </summary>
    public class BrandingImage : NewType<BrandingImage, Seq<byte>>
    {
        /// <summary>
        /// See <c>BrandingImage.Empty</c>
        /// </summary>
        public BrandingImage(Seq<byte> value) : base(value)
        {
        }

        /// <summary>
        /// An empty branding image - with no image data.
        /// </summary>
        public static readonly BrandingImage Empty = New(Seq<byte>.Empty);

        /// <summary>
        /// Hashes only the wrapped byte sequence, so the result depends on the image bytes alone,
        /// not on which instance holds them; a null argument throws NullReferenceException.
        /// </summary>
        public static int GetChecksumHash(BrandingImage value) =>
            ChecksumHashHelper.Calculate(
                (ChecksumHashHelper.HashCalculator<Seq<byte>>.Hash, value.Value));
    }
}
