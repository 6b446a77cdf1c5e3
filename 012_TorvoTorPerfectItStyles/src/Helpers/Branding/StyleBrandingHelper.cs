/*
 * Extension methods that decide which branding image and powered-by logo a style should show. The
 * decision draws on the style's own images, its proprietary-branding flag, the active StyleLocks
 * and an optional parent style. An empty BrandingImage is treated the same as having none.
 */
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Helpers.Branding
{
    public static class StyleBrandingHelper
    {
        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleBrandingHelper));

        /// <summary>
        /// Get the branding image defined for a style, if any.
        /// </summary>
        public static Option<BrandingImage> GetProprietaryBrandingImage(this StyleDefinition style) =>
            style.GetBrandingImage()
                 .Bind(x => style.IsProprietaryBranding ? Some(x) : Option<BrandingImage>.None);

        /// <summary>
        /// Retrieve the branding for a style.
        /// </summary>
        /// <remarks>
        /// Returns None if the value is empty.
        /// </remarks>
        public static Option<BrandingImage> GetBrandingImage(this StyleDefinition style) =>
            style.BrandingImage == BrandingImage.Empty
                ? Option<BrandingImage>.None
                : Optional(style.BrandingImage);

        /// <summary>
        /// With proprietary branding and a non-empty image, the locks decide. A PoweredByImage lock
        /// gives the default logo. Otherwise a StyleProperties lock gives the style's own logo, if
        /// it has one. Without either lock the result is None. Otherwise, when there is a parent
        /// without a logo, the result is None if the style also lacks a branding image, and the
        /// default logo if it has one. With no parent, the style's own logo is returned only when
        /// it has both a logo and a branding image.
        /// </summary>
        public static Option<PoweredByImage> GetPoweredByLogo(
                                        this StyleDefinition style,
                                        StyleLocks styleLocks,
                                        Option<StyleDefinition> parentStyle,
                                        PoweredByImage defaultPoweredByImage
                                    ) =>
            style.WasOriginallyProprietaryBranding()
                ? styleLocks.HasFlag(StyleLocks.PoweredByImage)
                    ? Optional(defaultPoweredByImage)
                    : styleLocks.HasFlag(StyleLocks.StyleProperties) && style.HasPoweredByImage()
                        ? Optional(style.PoweredByImage)
                        : None
                : parentStyle.Match<Option<PoweredByImage>>(
                    parent => parent.DoesNotHavePoweredByImage() && style.DoesNotHaveBrandingImage()
                                ? None
                                : parent.DoesNotHavePoweredByImage() && style.HasBrandingImage()
                                    ? Optional(defaultPoweredByImage)
                                    : style.DoesNotHaveBrandingImage()
                                        ? None
                                        : style.IsProprietaryBranding
                                            ? Optional(defaultPoweredByImage)
                                            : Optional(parent.PoweredByImage),
                    () => style.HasPoweredByImage() && style.HasBrandingImage()
                            ? Optional(style.PoweredByImage)
                            : None
                  );

        /// <summary>
        /// Needs both the proprietary flag and a non-empty image; the flag alone does not select
        /// the lock-driven branch.
        /// </summary>
        private static bool WasOriginallyProprietaryBranding(this StyleDefinition x) =>
                                    x.IsProprietaryBranding && x.BrandingImage != BrandingImage.Empty;
    }
}
