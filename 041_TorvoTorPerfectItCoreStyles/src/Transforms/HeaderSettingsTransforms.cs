/*
 * Makes sure a style has a capitalisation-of-headings rule with nine header options. If the rule
 * is missing, a new rule with only the nine defaults is added. If the rule exists, its option list
 * is rebuilt so that keys 0 to 8 each appear once: an existing option is kept for its key, and
 * defaults fill the other keys. New defaults get consecutive unique ids, starting from the style's
 * next id.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Styles.Transforms
{
    public static class HeaderSettingsTransforms
    {
        public static Either<Failure, StyleDefinition> Transform(StyleDefinition style)
        {
            // AddOrUpdate runs the lambda when the key exists and otherwise inserts the third
            // argument. GetNextUID is called for that third argument before AddOrUpdate runs, and
            // called again inside the lambda if the lambda is used.
            return style.With(
                rules: style.Rules.AddOrUpdate(CheckTypes.CapOfHeadings.Id, r => CreateCapOfHeadingsRule(r, style.GetNextUID()), CreateCapOfHeadingsRule(style.GetNextUID()))
            );
        }


        /// <summary>
        /// Used when the style has no such rule: choices, custom options and fine tuning are empty
        /// lists.
        /// </summary>
        private static StyleRules CreateCapOfHeadingsRule(int nextUID)
        {
            return new StyleRules(
                choices: List<StyleChoice>(),
                options: CreateHeaderOptions(nextUID),
                customOptions: List<StyleCustomOption>(),
                fineTuning: List<StyleFineTuning>()
                );
        }


        private static StyleRules CreateCapOfHeadingsRule(StyleRules rules, int nextUID)
        {
            // Choices, custom options and fine tuning are passed as null, so only the option list
            // gets a new value.
            return rules.With(
                null, CreateHeaderOptions(rules.Options, nextUID), null, null
                );
        }

        private static Lst<StyleOption> CreateHeaderOptions(Lst<StyleOption> existingOptions, int nextUID)
        {
            // The output always follows the default order and length. Where an existing option has
            // the same key, it replaces the default; if several match, the first one is used.
            // Existing options with other keys are dropped. Example: with existing keys 0 and 3
            // and nextUID 40, the old options stay at positions 0 and 3, and new options get ids
            // 41, 42 and 44 to 48.
            return CreateHeaderOptions(nextUID).Map(option =>
                existingOptions.Find(existing => existing.Key == option.Key).IfNone(option));
        }

        /// <summary>
        /// Every default has preference key 0, an empty comment and notes, and true for the flag.
        /// Option key k gets id firstUID + k.
        /// </summary>
        private static Lst<StyleOption> CreateHeaderOptions(int firstUID) =>
            List(
            new StyleOption(
                    CheckOptionTypeKey.New(0),
                    CheckPreferenceTypeKey.New(0),
                    StyleComment.Empty,
                    StyleNotes.Empty,
                    true,
                    StyleUniqueId.New(firstUID)
                ),
            new StyleOption(
                    CheckOptionTypeKey.New(1),
                    CheckPreferenceTypeKey.New(0),
                    StyleComment.Empty,
                    StyleNotes.Empty,
                    true,
                    StyleUniqueId.New(firstUID + 1)
                ),
            new StyleOption(
                    CheckOptionTypeKey.New(2),
                    CheckPreferenceTypeKey.New(0),
                    StyleComment.Empty,
                    StyleNotes.Empty,
                    true,
                    StyleUniqueId.New(firstUID + 2)
                ),
            new StyleOption(
                    CheckOptionTypeKey.New(3),
                    CheckPreferenceTypeKey.New(0),
                    StyleComment.Empty,
                    StyleNotes.Empty,
                    true,
                    StyleUniqueId.New(firstUID + 3)
                ),
            new StyleOption(
                    CheckOptionTypeKey.New(4),
                    CheckPreferenceTypeKey.New(0),
                    StyleComment.Empty,
                    StyleNotes.Empty,
                    true,
                    StyleUniqueId.New(firstUID + 4)
                ),
            new StyleOption(
                    CheckOptionTypeKey.New(5),
                    CheckPreferenceTypeKey.New(0),
                    StyleComment.Empty,
                    StyleNotes.Empty,
                    true,
                    StyleUniqueId.New(firstUID + 5)
                ),
            new StyleOption(
                    CheckOptionTypeKey.New(6),
                    CheckPreferenceTypeKey.New(0),
                    StyleComment.Empty,
                    StyleNotes.Empty,
                    true,
                    StyleUniqueId.New(firstUID + 6)
                ),
            new StyleOption(
                    CheckOptionTypeKey.New(7),
                    CheckPreferenceTypeKey.New(0),
                    StyleComment.Empty,
                    StyleNotes.Empty,
                    true,
                    StyleUniqueId.New(firstUID + 7)
                ),
            new StyleOption(
                    CheckOptionTypeKey.New(8),
                    CheckPreferenceTypeKey.New(0),
                    StyleComment.Empty,
                    StyleNotes.Empty,
                    true,
                    StyleUniqueId.New(firstUID + 8)
                 )
            );
    }
}
