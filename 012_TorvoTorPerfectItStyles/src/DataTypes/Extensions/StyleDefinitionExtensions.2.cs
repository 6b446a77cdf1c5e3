/*
 * Extension helpers that read a style definition: per-check rules, choices, explanations and
 * instructions from its Rules, branding images, a rule count, locks and an edition bump. Lookups
 * return Option or Either rather than null, so missing rules surface as None or a Failure. Before
 * GetStyleRulesForCheck looks up rules, the abbreviation check types are folded into one, so the
 * five abbreviation variants read the rules stored under AbbrevWithoutDefinitions.
 */
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Extensions
{
    public static class StyleDefinitionExtensions
    {
        public static Option<StyleRules> GetStyleRulesForCheck(this StyleDefinition style, CheckType checkType)
        {
            // Normalizing first means a request for AbbrevNotUsed, for example, finds the rules
            // stored under AbbrevWithoutDefinitions's Id.
            var amendedCheckType = checkType.NormalizeAbbrevCheckType();
            return style.Rules.Find(amendedCheckType.Id)
                        .Map(x => x.WithValues(style, amendedCheckType));
        }

        private static StyleRules WithValues(this StyleRules x, StyleDefinition y, CheckType checkType) => x;

        public static CheckResultsInclusion GetCheckResultsInclusion(this StyleDefinition style, CheckId checkId)
        {
            return style.Rules.GetCheckInclusion(checkId);
        }

        internal static CheckType NormalizeAbbrevCheckType(this CheckType checkType)
        {
            // Only these five types are remapped; every other check type is returned unchanged.
            if (checkType == CheckTypes.AbbrevUsedBeforeDefinition ||
                checkType == CheckTypes.AbbrevWithTwoDefinitions ||
                checkType == CheckTypes.AbbrevNotUsed ||
                checkType == CheckTypes.AbbrevDefinedTwice ||
                checkType == CheckTypes.AbbrevUsedOnlyOnce)
                return CheckTypes.AbbrevWithoutDefinitions;

            return checkType;
        }

        /// <summary>
        /// All three conditions must hold: with the flag set but an empty powered-by image, the
        /// result is false.
        /// </summary>
        public static bool HasProprietaryBranding(this StyleDefinition style) => style.IsProprietaryBranding && style.BrandingImage != BrandingImage.Empty && style.PoweredByImage != PoweredByImage.Empty;
        public static bool HasBrandingOrPoweredByImage(this StyleDefinition style) => style.HasBrandingImage() || style.HasPoweredByImage();
        public static bool HasBrandingImage(this StyleDefinition style) => style.BrandingImage != BrandingImage.Empty;
        public static bool HasPoweredByImage(this StyleDefinition style) => style.PoweredByImage != PoweredByImage.Empty;
        public static bool DoesNotHaveBrandingImage(this StyleDefinition style) => style.BrandingImage == BrandingImage.Empty;
        public static bool DoesNotHavePoweredByImage(this StyleDefinition style) => style.PoweredByImage == PoweredByImage.Empty;
        /// <summary>
        /// Returns the With result of styleToCombineWith carrying the branding image, powered-by
        /// image and proprietary flag taken from style.
        /// </summary>
        public static StyleDefinition CopyBrandingFrom(this StyleDefinition styleToCombineWith, StyleDefinition style) => styleToCombineWith.With(brandingImage: style.BrandingImage, poweredByImage: style.PoweredByImage, isProprietaryBranding: style.IsProprietaryBranding);

        public static Either<Failure,Map<StyleChoiceGroup,Lst<StyleChoice>>> FindStyleChoiceGroups(this StyleDefinition style, CheckType check)
        {
            var styleRules = style.Rules.Find(check.Id);
            // Missing rules become a Left holding NoStyleRulesFoundFor(check); found rules pass on
            // their choice map.
            var styleRulesEither = styleRules.ToEither(StylesFailure.NoStyleRulesFoundFor(check));

            return styleRulesEither
                .Bind<Map<StyleChoiceGroup, Lst<StyleChoice>>>(x => x.Choices);
        }

        public static Either<Failure,Lst<StyleChoice>> FindStyleChoices(this StyleDefinition style, CheckId checkId, StyleChoiceGroup group)
        {
            var styleRules = style.Rules.Find(checkId);
            // Missing rules and a missing group both give None here, so both end as the same
            // CannotFindStyleChoices failure.
            Option<Lst<StyleChoice>> @byChoiceGroup = styleRules.Bind(x => x.Choices.Find(group));
            @byChoiceGroup = @byChoiceGroup.Map(x => x);

            return @byChoiceGroup.ToEither(StylesFailure.CannotFindStyleChoices);
        }

        public static Option<DetailedExplanation> GetDefaultDetailedExplanation(this StyleDefinition style, CheckId checkId)
        {
            return style.Rules.GetDefaultDetailedExplanation(checkId);
        }

        public static Option<StyleInstructions> GetDefaultCheckInstructions(this StyleDefinition currentStyle, CheckId checkId)
        {
            return currentStyle.Rules.GetDefaultCheckInstructions(checkId);
        }

        /// <summary>
        /// Example: 2 global settings, 1 custom check and one rules entry with choice groups of 3
        /// and 1 choices, 2 options and no custom options or fine-tuning give 2 + 1 + (4 + 2) = 9.
        /// </summary>
        public static int GetStyleRulesCount(this StyleDefinition style) => style.GlobalSettings.Count +
                                                                               style.CustomChecks.Count + style.Rules.Fold(0, (x, y) => x + CountChoiceItems(y));

        /// <summary>
        /// Each choice group adds its number of choices, not 1.
        /// </summary>
        private static int CountChoiceItems(StyleRules x) => x.Choices.Fold(0, (y, z) => y + z.Count) + x.Options.Count + x.CustomOptions.Count + x.FineTuning.Count;

        public static bool IsUnlockedByPerfectIt(this StyleDefinition style, StyleLocks styleLock)
        {
            return style.GlobalSettings.IsUnlockedByPerfectIt(styleLock);
        }

        public static StyleLocks GetStyleLocks(this StyleDefinition style)
        {
            // When the global settings give no lock value, the result falls back to
            // StyleLocks.None.
            return style.GlobalSettings.GetPartnerStyleSettingValueAsStyleLock().IfNone(StyleLocks.None);
        }

        /// <summary>
        /// Applies IncrementEdition to the style's id through the id accessor and returns the style
        /// holding the updated id.
        /// </summary>
        public static StyleDefinition IncrementEdition(this StyleDefinition style) => StyleDefinition.id.Update(x => x.IncrementEdition(), style);
    }
}
