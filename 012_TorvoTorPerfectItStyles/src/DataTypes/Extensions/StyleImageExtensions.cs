/*
 * Converts branding and powered-by images into optional bitmaps, yielding None when the image
 * equals its Empty value or when conversion throws.
 */
using System.Drawing;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Extensions
{
    public static class StyleImageExtensions
    {
        public static Option<Bitmap> GetBitmap(this BrandingImage brandingImage) => Prelude
            .Try(() =>
            {
                // Try turns any exception from the comparison or ToBitmap into None, so a bad
                // image never propagates an error to callers.
                if (brandingImage != BrandingImage.Empty)
                {
                    return brandingImage.Value.ToBitmap();
                }

                return Option<Bitmap>.None;
            })
            .IfFail(x => Option<Bitmap>.None);

        public static Option<Bitmap> GetBitmap(this PoweredByImage poweredByImage) => Prelude
            .Try(() =>
            {
                // Same compare-then-convert flow as the branding overload.
                if (poweredByImage != PoweredByImage.Empty)
                {
                    return poweredByImage.Value.ToBitmap();
                }

                return Option<Bitmap>.None;
            })
            .IfFail(x => Option<Bitmap>.None);
    }
}
