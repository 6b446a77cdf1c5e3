/*
 * Picks which style's branding images end up in a combined style. A style flagged as proprietary
 * branding takes precedence: its images fill any slot the other style leaves empty, while the
 * other style's own branding image replaces them. Without a proprietary style, branding is copied
 * from whichever style has a branding or powered-by image, with the additional style checked
 * first. With neither, the combined style comes back unchanged, and equal style ids yield a
 * failure.
 */
using System;
using System.Diagnostics;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Combiners
{
    /// <summary>
    /// Class to combined branding settings.
    /// </summary>
    public static class StyleBrandingCombiner
    {
        static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleBrandingCombiner));

        /// <summary>
        /// Combines the specified root style, additional style and combined standard, advanced and branding options.
        /// </summary>
        /// <param name="rootStyle">The root style.</param>
        /// <param name="additionalStyle">The additional style.</param>
        /// <param name="combinedStyle">The combined style.</param>
        public static Either<Failure, StyleDefinition> Combine(
           StyleDefinition rootStyle,
           StyleDefinition additionalStyle,
           StyleDefinition combinedStyle)
        {

            Logger.TraceEnter(@"TorvoTor.PerfectIt.Styles.Combiners.StyleBrandingCombiner.Combine", null, new[] { @"rootStyle", @"additionalStyle", @"combinedStyle" }, new object[] { rootStyle, additionalStyle, combinedStyle });
            long startTimestamp = Stopwatch.GetTimestamp();
            Either<Failure, StyleDefinition> result;

            try
            {
                // Same-id check comes first, so two copies of one proprietary style still produce
                // the failure rather than a merge.
                if (rootStyle.Id == additionalStyle.Id)
                {
                    result = Failure.New(@"Style 1 and Style 2 are the same");
                }
                else if (rootStyle.IsProprietaryBranding)
                {
                    // When both styles are proprietary, the root takes this branch and is treated
                    // as the proprietary side.
                    result = CombineProprietaryBranding(rootStyle, additionalStyle, combinedStyle);
                }
                else if (additionalStyle.IsProprietaryBranding)
                {
                    // Arguments are swapped so that the proprietary style is the first parameter
                    // of the helper in both calls.
                    result = CombineProprietaryBranding(additionalStyle, rootStyle, combinedStyle);
                }
                else if (additionalStyle.HasBrandingOrPoweredByImage())
                {
                    // The additional style is tested before the root, so it wins when both carry
                    // branding.
                    result = combinedStyle.CopyBrandingFrom(additionalStyle);
                }
                else if (rootStyle.HasBrandingOrPoweredByImage())
                {
                    result = combinedStyle.CopyBrandingFrom(rootStyle);
                }
                else
                {
                    // No branding on either side: the combined style passes through untouched as
                    // the successful result.
                    result = combinedStyle;
                }
            }
            catch (Exception exception)
            {
                Logger.TraceLeave(@"TorvoTor.PerfectIt.Styles.Combiners.StyleBrandingCombiner.Combine", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { @"exception" }, new object[] { exception });
                throw;
            }

            Logger.TraceLeave(@"TorvoTor.PerfectIt.Styles.Combiners.StyleBrandingCombiner.Combine", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Here rootStyle is the proprietary style and additionalStyle the other one, whatever
        /// their roles were in Combine.
        /// </summary>
        private static StyleDefinition CombineProprietaryBranding(
            StyleDefinition rootStyle,
            StyleDefinition additionalStyle,
            StyleDefinition combinedStyle)
        {
            // A branding image on the non-proprietary style takes over wholesale; otherwise the
            // proprietary style's branding image and its proprietary flag are written into the
            // combined style.
            if (additionalStyle.HasBrandingImage())
            {
                combinedStyle = combinedStyle.CopyBrandingFrom(additionalStyle);
            }
            else
            {

                combinedStyle = combinedStyle.With(null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    rootStyle.BrandingImage,
                    null,
                    rootStyle.IsProprietaryBranding);
            }

            // Runs after the branding step either way: if the other style lacks a powered-by
            // image, the proprietary style's one is set on the combined style.
            if (!additionalStyle.HasPoweredByImage())
            {
                combinedStyle = combinedStyle.With(
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    rootStyle.PoweredByImage,
                    null);

            }

            return combinedStyle;

        }
    }
}
