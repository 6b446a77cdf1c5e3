/*
 * Merges the fine-tunings of two styles into a combined style, one check type at a time. Combine
 * rejects a root style and an additional style that share an id, then folds every check type over
 * combinedStyle. For each check type, the additional fine-tuning is added unchanged when it equals
 * the root's; otherwise a merge built with CombineFineTunings is added.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Styles.Comparers;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Combiners
{
    public static class StyleFineTuningsCombiner
    {
        public static Either<Failure, StyleDefinition> Combine(StyleDefinition rootStyle, StyleDefinition additionalStyle, StyleDefinition combinedStyle)
        {
            // The id check runs before the fold, so a failure returns without touching
            // combinedStyle.
            if (rootStyle.Id == additionalStyle.Id)
            {
                return Failure.New(DataTypes.Resources.Strings.RootStyleCannotBeAdditionalError);
            }

            return CheckTypes.All.Fold(combinedStyle, (x, y) => x.Combine(rootStyle, additionalStyle, y));
        }

        private static StyleDefinition Combine(this StyleDefinition x, StyleDefinition y, StyleDefinition z, CheckType ry)
        {
            var rootFineTuning = PreferenceListExtensions.FindStyleRules(y, ry.Id).FineTuning;
            var additionalFineTuning = PreferenceListExtensions.FindStyleRules(z, ry.Id).FineTuning;

            return rootFineTuning == additionalFineTuning
                ? x.Add(ry.Id, additionalFineTuning)
                : x.Add(ry.Id, ListMergeExtensions.MergeFineTunings(rootFineTuning, additionalFineTuning, ry, CombineFineTunings));
        }

        private static Lst<StyleFineTuning> CombineFineTunings(CheckType ry, Lst<StyleFineTuning> x, Lst<StyleFineTuning> y)
        {
            // Starts from an empty list and offers each fine-tuning of x, in order, to
            // AddChosenRuleIfFound with y, matching entries through MatchStyleFineTuning.
            return x.Fold(Lst<StyleFineTuning>.Empty, (acc, id) => PreferenceListExtensions.AddChosenRuleIfFound(acc, id, y, ft => StyleRuleComparer.MatchStyleFineTuning(ft, id)));
        }
    }
}
