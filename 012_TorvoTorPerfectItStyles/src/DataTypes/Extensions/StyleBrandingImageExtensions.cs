/*
 * Converts a branding image into an optional bitmap, giving None for the empty image or when
 * conversion fails.
 */
using System.Drawing;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Extensions
{
    public static class StyleBrandingImageExtensions
    {
        public static Option<Bitmap> GetBitmapFromBrandingImage(this BrandingImage brandingImage)
        {
            if (brandingImage == BrandingImage.Empty)
            {
                return None;
            }
            // Any exception thrown by the conversion is caught and mapped to None, so callers get
            // no exception from a bad image.
            return Try(() => GraphicHelpers.ToBitmap(brandingImage.Value)).Match<Bitmap, Option<Bitmap>>(x => x, ex => None);
        }
    }
}
