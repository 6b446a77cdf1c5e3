/*
 * Decodes a branding image's bytes into a Bitmap, giving None for the empty image or when decoding
 * throws.
 */
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using System.Drawing;
using System.IO;
using System.Linq;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions
{
    /// <summary>
    /// Extensions functions for StyleBrandingImage
    /// </summary>
    public static class StyleBrandingImageExtensions
    {
        /// <summary>
        /// Creates a Bitmap from the Branding Image
        /// </summary>
        public static Option<Bitmap> GetBitmapFromBrandingImage(this BrandingImage brandingImage)
        {
            if (brandingImage == BrandingImage.Empty) return Option<Bitmap>.None;

            return Prelude.Try(() => {
                using (MemoryStream memoryStream = new MemoryStream(brandingImage.Value.ToArray()))
                {
                    using (Bitmap decoded = new Bitmap(memoryStream))
                    {
                        // A Bitmap read from a stream needs that stream kept open for its
                        // lifetime, so a copy is returned, letting both the stream and the decoded
                        // image be disposed.
                        return new Bitmap(decoded);
                    }
                }
            })
            .Match(image => Option<Bitmap>.Some(image), ex => Option<Bitmap>.None);
        }
    }
}
