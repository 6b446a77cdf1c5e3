/*
 * Merges the custom options of two styles into a combined style, one check type at a time. Combine
 * rejects a root style and an additional style that share an id, then folds every check type over
 * combinedStyle. For each check type, the private Combine looks up both styles' rules and adds
 * either the additional list as it is or a merge of both lists, with CombineCustomOptions choosing
 * each option.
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
    public static partial class StyleCustomOptionsCombiner
    {
        public static Either<Failure, StyleDefinition> Combine(StyleDefinition rootStyle, StyleDefinition additionalStyle, StyleDefinition combinedStyle)
        {
            if (rootStyle.Id == additionalStyle.Id)
            {
                return Failure.New(DataTypes.Resources.Strings.RootStyleCannotBeAdditionalError);
            }

            return CheckTypes.All.Fold(combinedStyle, (x, y) => x.Combine(rootStyle, additionalStyle, y));
        }

        private static StyleDefinition Combine(this StyleDefinition x, StyleDefinition y, StyleDefinition z, CheckType ry)
        {
            var rootCustomOptions = PreferenceListExtensions.FindStyleRules(y, ry.Id).CustomOptions;
            var additionalCustomOptions = PreferenceListExtensions.FindStyleRules(z, ry.Id).CustomOptions;

            // When both lists compare equal, no merge is needed, so the additional list is added
            // unchanged.
            if (rootCustomOptions == additionalCustomOptions)
            {
                return x.Add(ry.Id, additionalCustomOptions);
            }

            var custom = ListMergeExtensions.MergeCustomOptions(rootCustomOptions, additionalCustomOptions, ry, CombineCustomOptions);

            return x.Add(ry.Id, custom);
        }

        private static Lst<StyleCustomOption> CombineCustomOptions(CheckType ry, Lst<StyleCustomOption> x, Lst<StyleCustomOption> y)
        {
            // Starts from an empty list and passes each option of x, in order, together with y to
            // AddChosenCustomOption; entries of y are matched to it by key.
            return x.Fold(Lst<StyleCustomOption>.Empty, (acc, id) => PreferenceListExtensions.AddChosenCustomOption(acc, ry, id, y, SpecialCustomOptionKeys, cy => StyleRuleComparer.MatchStyleCustomOptionsKeys(cy, id), (cx, cy) => CheckPreferenceTypeExtensions.FromKey(PreferenceListExtensions.GetPreferencesForCheckType(cx), cy.Value)));
        }
    }
}
