/*
 * Replaces empty fine-tuning values in every rule of a style. Each rule's fine-tuning list is
 * mapped one entry at a time, rule keys are kept, and the result is always a successful Either.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static System.String;

namespace TorvoTor.PerfectIt.Core.Styles.Transforms
{
    public static class FineTuningMissingValueTransforms
    {
        public static Either<Failure, StyleDefinition> Transform(StyleDefinition style)
        {
            return style.With(
                rules: style.Rules.Map((checkId, rules) =>
                    rules.With(
                        fineTuning: rules.FineTuning.Map(RemoveEmptyFineTuningValue)
                    )
                ).ToMap()
            );
        }

        private static StyleRules RemoveEmptyFineTuningValue(StyleRules rules)
        {
            return rules.With(
                fineTuning: rules.FineTuning.Map(RemoveEmptyFineTuningValue)
            );
        }

        private static StyleFineTuning RemoveEmptyFineTuningValue(StyleFineTuning fineTuning)
        {
            // An entry whose value text is null or empty gets a new value built from its comment
            // text: a value of "" with the comment "Use serial comma" becomes "Use serial comma".
            // Entries that have value text are returned as they are.
            return IsNullOrEmpty(fineTuning.Value.Value) ? fineTuning.With(null, new StyleFineTuningValue(fineTuning.Comment.Value)) : fineTuning;
        }
    }
}
