/*
 * Looks up a check's rules in a style's rule map and reads the inclusion setting from their
 * fine-tuning. Any missing link in that chain (no rules for the check, no fine-tuning, or no
 * inclusion value) yields DoNotInclude.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;


namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions
{
    public static class StyleRulesExtensions
    {
        public static CheckResultsInclusion GetCheckInclusion(this Map<CheckId, StyleRules> rules, CheckType checkType)
        {
            return rules.Find(checkType.Id)
                .Bind(styleRule => styleRule
                    .Map(style => style.Fine)
                    .Bind(fineTuning => fineTuning.GetCheckInclusion())
                ).IfNone(CheckResultsInclusion.DoNotInclude);
        }
    }
}
