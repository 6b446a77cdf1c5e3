/*
 * Detects style choices that would undo each other. Two choices conflict when each one's search
 * terms share a value with the other's replace terms. The Either overload checks a choice against
 * every choice stored under the same check in a style definition. It returns a Failure on a
 * conflict and the choice otherwise.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using TracerAttributes;

namespace TorvoTor.PerfectIt.Core.Styles.Helpers
{
    [NoTrace]
    public class StyleCombinerValidators
    {
        public StyleCombinerValidators()
        {
        }

        public static bool CheckConflictingSearchReplaceTerms(StyleChoice choice, StyleChoice secondChoice)
        {
            // Both directions must match. For example, searching "colour" to replace with "color"
            // conflicts with searching "color" to replace with "colour", while a one-way overlap
            // does not.
            return HasMatchingSearchReplaceTerms(choice.SearchTerms, secondChoice.ReplaceTerms) &&
                               HasMatchingSearchReplaceTerms(secondChoice.SearchTerms, choice.ReplaceTerms);
        }

        public static bool HasMatchingSearchReplaceTerms(Lst<SearchTerm> searchTerms,
            Lst<ReplaceTerm> replaceTerms)
        {
            // Compares every search term with every replace term by value, so an empty list on
            // either side yields false.
            for (var i = 0; i < searchTerms.Count; i++)
            {
                for (var j = 0; j < replaceTerms.Count; j++)
                {
                    if (searchTerms[i].Value == replaceTerms[j].Value)
                    {
                        // They are contradictory.
                        return true;
                    }
                }
            }

            return false;
        }

        public static Either<Failure, StyleChoice> CheckConflictingSearchReplaceTerms(
            TorvoTor.PerfectIt.DataTypes.Checks.CheckId checkId, StyleChoice choice,
            StyleDefinition styleDefinition)
        {
            // When the definition holds no rules for checkId, nothing can conflict, and the choice
            // is returned as a success.
            return styleDefinition.Rules.Find(checkId).Match(
                x => CheckConflictingSearchReplaceTerms(choice, x),
                () => choice);
        }

        private static Either<Failure, StyleChoice> CheckConflictingSearchReplaceTerms(StyleChoice choice, StyleRules styleRules)
        {
            return ContainsConflictingReplacement(choice, styleRules) ? (Either<Failure, StyleChoice>)new Failure("CombineStyles.ErrorMessages.ConflictingSearchReplaceTerms") : choice;
        }

        private static bool ContainsConflictingReplacement(StyleChoice choice, StyleRules styleRules)
        {
            // Choices holds groups of choices, and one conflicting choice in any group is enough
            // to fail.
            return styleRules.Choices.Exists(group => group.Exists(x => CheckConflictingSearchReplaceTerms(x, choice)));
        }
    }
}
