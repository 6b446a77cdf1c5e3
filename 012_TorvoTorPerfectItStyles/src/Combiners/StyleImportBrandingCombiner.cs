namespace TorvoTor.PerfectIt.Styles.Combiners
{
    using TorvoTor.DataTypes;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
    using LanguageExt;

    /// <summary>
    /// The <see cref="StyleImportBrandingCombiner"/> class.
    /// Handles combining of branding for import style.
    /// </summary>
    public static class StyleImportBrandingCombiner
    {
        /// <summary>
        /// The logger for <see cref="StyleImportBrandingCombiner"/>.
        /// </summary>
        static LoggerAdapter l = LogManagerAdapter.GetLogger(typeof(StyleImportBrandingCombiner));

        /// <summary>
        /// Combine the given style definitions.
        /// </summary>
        /// <param name="rootStyle">The root style definition.</param>
        /// <param name="additionalStyle">The addition style definition.</param>
        /// <param name="combinedStyle">The combined style definition - a copy of the root style.</param>
        /// <returns>Returns the modified combined style or the relevant failure.</returns>
        public static Either<Failure, StyleDefinition> Combine(
            StyleDefinition rootStyle,
            StyleDefinition additionalStyle,
            StyleDefinition combinedStyle)
        {
            // Combining a style with itself is refused, as in the global settings combiner.
            if (rootStyle.Id == additionalStyle.Id)
            {
                return Failure.New("The root and incoming styles have the same Id");
            }

            // If we are localising from a proprietary style, and we have a branding/powered by
            // avoid valid combining of the branding, and stamping in the proprietary ones.
            if (additionalStyle.HasProprietaryBranding()
                && !rootStyle.IsProprietaryBranding
                && rootStyle.HasBrandingOrPoweredByImage())
            {
                // Update the combined as there is no point continuing with the logic if we satisfy
                // this requirement.
                combinedStyle = combinedStyle.With(
                    BrandingImage: additionalStyle.BrandingImage,
                    PoweredByImage: additionalStyle.PoweredByImage,
                    IsProprietaryBranding: additionalStyle.IsProprietaryBranding);
                // Returns early so the general branding merge cannot mix the root's images back
                // in.
                return combinedStyle;
            }
            
            // In all other cases the general branding combiner decides the result.
            return StyleBrandingCombiner.Combine(rootStyle, additionalStyle, combinedStyle);
        }
    }
}
