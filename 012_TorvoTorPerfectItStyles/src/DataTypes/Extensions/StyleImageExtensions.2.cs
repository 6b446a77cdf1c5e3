using System.Drawing;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Extensions
{
    /// <summary>
    /// Both GetBitmap overloads treat the Empty sentinel as having no image. Any exception thrown
    /// while converting the stored value is caught and also turned into None, so callers never see
    /// a decoding failure.
    /// </summary>
    public static class StyleImageExtensions
    {
        /// <summary>
        /// Returns a <see cref="Bitmap"/> representation of the branding image
        /// </summary>
        /// <returns>A <see cref="Option{Bitmap}"/> of the encapsulated <see cref="Bitmap"/> if possible, else <see cref="Option{Bitmap}.None"/></returns>
        public static Option<Bitmap> GetBitmap(this BrandingImage brandingImage) =>
            Prelude.Try(() => brandingImage != BrandingImage.Empty ? GraphicHelpers.ToBitmap(brandingImage.Value) : Option<Bitmap>.None).IfFail(x => Option<Bitmap>.None);
    
        /// <summary>
        /// Returns a <see cref="Bitmap"/> representation of the Powered By PerfectIt image
        /// </summary>
        /// <returns>A <see cref="Option{Bitmap}"/> of the encapsulated <see cref="Bitmap"/> if possible, else <see cref="Option{Bitmap}.None"/></returns>
        public static Option<Bitmap> GetBitmap(this PoweredByImage poweredByImage) =>
            Prelude.Try(() => poweredByImage != PoweredByImage.Empty ? GraphicHelpers.ToBitmap(poweredByImage.Value) : Option<Bitmap>.None).IfFail(x => Option<Bitmap>.None);
    }
}
