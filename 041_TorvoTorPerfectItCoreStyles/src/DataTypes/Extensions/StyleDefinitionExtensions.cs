using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using checks = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions
{
    /// <summary>
    /// Extensions functions for StyleDefinition
    /// </summary>
    public static partial class StyleDefinitionExtensions
    {
        /// <summary>
        /// Obtaining the next UID number for any new rule, custom check or choice / option.
        /// </summary>
        /// <returns>The next un-used UID from a style</returns>
        public static int GetNextUID (this StyleDefinition style)
        {
            // Starting at 0 means a style with no numeric ids returns 1.
            int maxUID = 0;

            maxUID = style.GlobalSettings.Fold (maxUID , ( a , x ) => GetMaxUnique (a , x.Id));
            maxUID = style.CustomChecks.Fold(maxUID, (a, x) => GetMaxUnique (a , x.Id));
            // Rules hold further ids in their choices, options, custom options and fine tuning, so
            // each rule is scanned too.
            maxUID = style.Rules.Fold (maxUID , ( a , x ) => GetMaxUniqueFromRules (a , x));

            // The result is one past the highest id seen anywhere. For example, ids "3", "12" and
            // "x" give 13.
            return maxUID + 1;

        }

        /// <summary>
        /// Folds the running maximum through all four id collections of a rule.
        /// </summary>
        private static int GetMaxUniqueFromRules (int a , StyleRules x)
        {
            int y = x.Choices.Fold (a , ( b , c ) => GetMaxUnique (b , c.Id));
            y = x.Options.Fold (y , ( b , o ) => GetMaxUnique (b , o.Id));
            y = x.CustomOptions.Fold (y , ( b , o ) => GetMaxUnique (b , o.Id));
            y = x.FineTuning.Fold (y , ( b , f ) => GetMaxUnique (b , f.Id));
            return y;
        }

        private static int GetMaxUnique (int a , StyleUniqueId x)
        {
            // Non-numeric ids count as 0, so they never raise the maximum.
            int y = Prelude.parseInt (x.Value).IfNone (0);
            if (y > a) {
                return y;
            }
            else {
                return a;
            }
        }

        /// <summary>
        /// Gets the style rules for a specific check, with the default applied.
        /// </summary>
        public static Option<StyleRules> GetStyleRulesForCheck (this StyleDefinition style , CheckType checkType)
        {
            // The abbreviation sub-checks share one rule set, so they are mapped to their shared
            // check before the lookup.
            var type = checkType.ResolveToLegacy ();

            // Gives None when the style has no rules for that check id.
            return style.Rules.Find (type.Id).Map (y => y.CreateLegacyAbbreviationsDefaults (style , type));
        }

        /// <summary>
        /// Gets the check results inclusion for a specified check type for a style
        /// </summary>
        public static CheckResultsInclusion GetCheckResultsInclusion (this StyleDefinition style, CheckType checkType)
        {
            return style.Rules.GetCheckInclusion(checkType.ResolveToLegacy ());
        }

        /// <summary>
        /// Retrieves the StyleRules for a check, applying any defaults to it
        /// </summary>
        private static StyleRules CreateLegacyAbbreviationsDefaults (this StyleRules rules , StyleDefinition style , CheckType checkType)
        {
            // No defaults are applied at present. The rules come back unchanged.
            return rules;
        }
        
        /// <summary>
        /// Resolves a check type to the legacy equivalent for that check.
        /// </summary>
        internal static CheckType ResolveToLegacy (this CheckType checkType)
        {
            // These five abbreviation checks all read the rules of AbbrevWithoutDefinitions.
            if (checkType == checks.AbbrevUsedBeforeDefinition || checkType == checks.AbbrevWithTwoDefinitions || checkType == checks.AbbrevNotUsed || checkType == checks.AbbrevDefinedTwice || checkType == checks.AbbrevUsedOnlyOnce) {
                return checks.AbbrevWithoutDefinitions;
            }
            else {
                return checkType;
            }
        }

        /// <summary>
        /// Obtains whether a style has branding. 
        /// </summary>
        public static bool HasProprietaryBranding (this StyleDefinition style)
        {
            // All three must hold: the flag alone, or just one image, is not enough.
            return style.IsProprietaryBranding && style.BrandingImage != BrandingImage.Empty && style.PoweredByImage != PoweredByImage.Empty;
        }

        /// <summary>
        /// Checks if a style definitions has branding, either the company branding of the powered by
        /// </summary>
        /// <param name="style">The style to check</param>
        /// <returns>True if the style has company or "powererd by" branding</returns>
        public static bool HasBranding(this StyleDefinition style)
        {
            // True if either image is present, unlike HasProprietaryBranding, which needs both
            // plus the flag.
            return HasBrandingImage(style) || HasPoweredByImage(style);
        }

        /// <summary>
        /// Checks if a style definition has brand branding or not
        /// </summary>
        /// <param name="style">The style to check</param>
        /// <returns>True if the style has a company branding</returns>
        public static bool HasBrandingImage(this StyleDefinition style)
        {
            return style.BrandingImage != BrandingImage.Empty;
        }

        /// <summary>
        /// Checks if a style definition has "powered by" branding or not
        /// </summary>
        /// <param name="style">The style to check</param>
        /// <returns>True if the style has a "powered by" branding</returns>
        public static bool HasPoweredByImage(this StyleDefinition style)
        {
            return style.PoweredByImage != PoweredByImage.Empty;
        }

        /// <summary>
        /// Copies the branding information from one style to another and returns a combined style definition
        /// </summary>
        /// <returns>A copy of the style passed in with the brand information from this style added to it</returns>
        public static StyleDefinition CopyBrandingFrom(this StyleDefinition styleToCombineWith, StyleDefinition style)
            => styleToCombineWith.With(
                brandingImage: style.BrandingImage,
                poweredByImage: style.PoweredByImage,
                isProprietaryBranding: style.IsProprietaryBranding);
    }
}
