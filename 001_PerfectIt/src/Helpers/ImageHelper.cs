/*
 * Looks up a style's proprietary branding image and converts it to a Bitmap, giving None when the
 * style or its branding image is absent.
 */
using System.Drawing;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers.Branding;
using LanguageExt;

namespace PerfectIt.Helpers
{
    public static class ImageHelper
    {
        public static Option<Bitmap> GetStyleImage(this IStyleReaderService styleService, StyleId currentStyle)
        {
            return styleService.GetStyle(currentStyle)
                               .Bind(StyleBrandingHelper.GetProprietaryBrandingImage)
                               .Map(b => b.Value.ToBitmap());
        }
    }
}
