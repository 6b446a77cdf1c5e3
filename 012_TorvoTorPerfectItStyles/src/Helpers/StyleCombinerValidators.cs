/*
 * Detects cyclic search/replace rules among style choices: two choices conflict when each one's
 * search terms contain a value that the other uses as a replacement. The CheckId overload finds
 * the style's rules for that check and tests the candidate choice against every choice in every
 * group. It returns a Failure on the first conflict and the unchanged choice otherwise.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;

using LanguageExt;

using System.Linq;

using static LanguageExt.Prelude;


namespace TorvoTor.PerfectIt.Styles.Helpers
{
    [TracerAttributes.NoTrace]
    public class StyleCombinerValidators
    {
        /// <summary>
        /// A conflict needs overlap in both directions. For example, A replaces "colour" with
        /// "color" and B replaces "color" with "colour". An overlap in only one direction is
        /// allowed.
        /// </summary>
        public static bool CheckConflictingSearchReplaceTerms(StyleChoice choice, StyleChoice secondChoice) => HasMatchingSearchReplaceTerms(choice.SearchTerms, secondChoice.ReplaceTerms) && HasMatchingSearchReplaceTerms(secondChoice.SearchTerms, choice.ReplaceTerms);

        /// <summary>
        /// Returns false when either list is empty and stops at the first pair with equal Values.
        /// </summary>
        public static bool HasMatchingSearchReplaceTerms(Lst<SearchTerm> searchTerms, Lst<ReplaceTerm> replaceTerms)
        {
            for (var x = 0; x < searchTerms.Count; x++)
            {
                for (var y = 0; y < replaceTerms.Count; y++)
                {
                    if (searchTerms[x].Value == replaceTerms[y].Value)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static Either<Failure, StyleChoice> CheckConflictingSearchReplaceTerms(CheckId checkId, StyleChoice choice, StyleDefinition styleDefinition)
        {
            // If there are no rules for checkId, there is nothing to conflict with, so the choice
            // passes.
            return styleDefinition.Rules.Find(checkId).Match(x => Check(choice, x), () => Right<Failure, StyleChoice>(choice));


            static Either<Failure, StyleChoice> Check(StyleChoice x, StyleRules y) =>
                DoesChoiceSearchReplaceTermsExistInOppositeReplaceSearchTerms(x, y) ?
                    Failure.New("Cyclic dependencies in search and replace terms") :
                    x;

            static bool DoesChoiceSearchReplaceTermsExistInOppositeReplaceSearchTerms(StyleChoice x, StyleRules y) =>
                y.Choices.Any(choiceGroup => choiceGroup.Item2.Any(choice => CheckConflictingSearchReplaceTerms(x, choice)));
        }
    }
}
