/*
 * Converts custom checks between legacy style items and StyleCustomCheck, and builds the CheckType
 * that a custom check adds to CheckTypes. A legacy item counts as a custom check only if its
 * section is "custom checks", compared case-insensitively, and both its preference name and
 * description are non-blank. Every custom check borrows its behaviour from a parent check type
 * looked up in CheckTypes. When there is no such parent, the conversion yields None.
 */
namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Legacy.Extensions
{
    using System.Collections.Generic;
    using System.Linq;
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
    using LanguageExt;

    public static class StyleCustomCheckConverter
    {
        public static Lst<StyleCustomCheck> ToStyleCustomChecks(this IEnumerable<StyleItem> styleItems)
        {
            return new Lst<StyleCustomCheck>(styleItems
                .Filter(IsStyleCustomCheck).Bind(
                    styleItem => ToStyleCustomCheck(styleItem).Match(ccs => new List<StyleCustomCheck>(new[] { ccs }),
                        () => new List<StyleCustomCheck>())));
        }

        public static bool IsStyleCustomCheck(StyleItem styleItem)
        {
            if (styleItem == null)
            {
                return false;
            }

            // A null SectionToDisplay makes the comparison false through the null-conditional.
            return styleItem.SectionToDisplay?.ToLowerInvariant() == "custom checks" &&
                   !string.IsNullOrWhiteSpace(styleItem.StyleRulePreferenceName) &&
                   !string.IsNullOrWhiteSpace(styleItem.StyleRuleDescription);
        }

        public static Option<StyleCustomCheck> ToStyleCustomCheck(StyleItem styleItem)
        {
            if (styleItem != null)
            {
                // The new id is the 1-based position of the check type in CheckTypes.CustomChecks:
                // third in the list gives id 3. A type not in the list gives IndexOf -1, so id 0.
                return CheckTypes.GetById(CheckId.New(styleItem.TestNumber)).Map(checkType => new StyleCustomCheck(
                    CheckId.New(CheckTypes.CustomChecks.Map(t => t.CheckId).ToList().IndexOf(checkType.CheckId) + 1),
                    checkType.CheckId, styleItem.DisplayName, styleItem.StyleRuleDescription));
            }

            return Option<StyleCustomCheck>.None;
        }

        public static Option<StyleItem> ToStyleItem(StyleCustomCheck customCheck)
        {
            // TestNumber is the custom check's own id, because ToCheckType gives the new CheckType
            // that id, while the parent's id goes into StyleRulePreferenceName.
            return ToCheckType(customCheck).Map(checkType => new StyleItem
            {
                TestNumber = (int) checkType.CheckId,
                Impact = checkType.Category,
                DisplayName = customCheck.Name,
                SectionToDisplay = "custom checks",
                StyleRulePreferenceName = customCheck.ParentCheck.ToString(),
                StyleRuleDescription = customCheck.Description
            });
        }

        public static Option<CheckType> ToCheckType(StyleCustomCheck customCheck)
        {
            // Apart from the id and the recorded parent, every setting is copied from the parent.
            // The first argument is the current size of CheckTypes.CustomChecks at the moment of
            // the call.
            return CheckTypes.GetById(customCheck.ParentCheck).Map(parent => new CheckType(CheckTypes.CustomChecks.Count,
                customCheck.CheckId, parent.CheckGroup, parent.Category, Option<CheckId>.Some(customCheck.ParentCheck),
                parent.Description, parent.WordGroupAlternativesFriendlyNames, parent.WordGroupAlternatives,
                parent.WordGroupAlternativesFromLibrary, parent.FixedOption, parent.CaseSensitiveOption,
                parent.CustomOptions, parent.FineTuning, parent.ToggleChoices, parent.Examples,
                parent.CustomRegexFormatOption, parent.CustomRegexFormatOptionCorrection,
                parent.CustomRegexFindOption, parent.CustomRegexReplaceOption));
        }
    }
}
