/*
 * Turns a style definition into the data each check uses: either legacy style results or a Bespoke
 * bundle of settings, find-and-replace entries and excluded words. Each entry point first maps the
 * check type through convertCheckTypeForLockedAbbrevChecks and selects rules by the mapped type's
 * Id. Ignored items feed only the exclusions. The remaining items are split between settings and
 * find-and-replace by whether they carry a rule description.
 */
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Extensions
{
    public static class StyleDefinitionLegacyExtensions
    {
        /// <summary>
        /// Converts this style definition to a legacy style results sufficient for PerfectIt 11 compatibility for the specified check type.
        /// </summary>
        /// <param name="style">The style definition.</param>
        /// <param name="checkType">Rule Type</param>
        /// <returns>A legacy style results sufficient for PerfectIt 11 compatibility.</returns>
        public static Option<StyleResults> GetStyleResultsForCheck(this StyleDefinition style, CheckType checkType)
        {
            return style.ToStyleResults(checkType.convertCheckTypeForLockedAbbrevChecks());
        }

        public static Bespoke GetBespoke(this StyleDefinition style, CheckType checkType)
        {
            // The mapped type drives item selection and both generation flags below, so the
            // caller's original type is not consulted again.
            var effectiveCheckType = checkType.convertCheckTypeForLockedAbbrevChecks();
            // Materialised once so the three queries below reuse the same items.
            var styleItems = style.GetStyleItems(effectiveCheckType).ToList();

            // Items marked IgnoreWord become excluded words with surrounding whitespace trimmed.
            var exclude = styleItems.Where(x => x.IgnoreWord).Select(x => x.SearchFor.Trim()).ToList();
            var settings = GetStyleSettings(effectiveCheckType, styleItems);
            var find = GetFindReplace(effectiveCheckType, styleItems);
            return new Bespoke { Settings = settings, FindReplace = find, Exclude = exclude };
        }
        public static IEnumerable<StyleItem> GetStyleItems(this StyleDefinition style, CheckType checkType) =>
            style.Rules.ToStyleItems(checkType.Id);

        static List<StyleSetting> GetStyleSettings(CheckType checkType, IEnumerable<StyleItem> styleItems)
        {
            var settings = new List<StyleSetting>();
            // When neither Cleanup nor the type's flag asks for settings, this returns an empty
            // list rather than null.
            if (checkType == CheckTypes.Cleanup || checkType.GenerateStyleSettings)
            {
                settings = styleItems.Where(item => !item.IgnoreWord)
                    .Where(item => !string.IsNullOrEmpty(item.StyleRuleDescription) && item.StyleRulePreferenceName.ToLower() != "typography")
                    .Where(item =>
                    {
                        var ruleType = CheckTypes.GetByDisplayName(item.TestName.Trim());
                        var descriptionType = CheckTypes.GetByDisplayName(item.StyleRuleDescription.Trim());
                        // An INCONSISTENTLY item is dropped only when its test name and
                        // description resolve to the same check type; differing types keep it.
                        return item.SectionToDisplay.ToUpper() != "INCONSISTENTLY" || descriptionType != ruleType;
                    })
                    .Select(item => (StyleSetting)item).ToList();
            }
            return settings;
        }
        static List<StyleFindReplace> GetFindReplace(CheckType checkType, IEnumerable<StyleItem> styleItems)
        {
            var find = new List<StyleFindReplace>();
            // Only items without a description qualify, the complement of the settings filter, so
            // no item lands in both lists.
            if (checkType.GenerateStyleFindReplace)
            {
                find = styleItems
                    .Where(item => !item.IgnoreWord && string.IsNullOrEmpty(item.StyleRuleDescription))
                    .Select(item => (StyleFindReplace)item)
                    .ToList();
            }
            return find;
        }
    }
}
