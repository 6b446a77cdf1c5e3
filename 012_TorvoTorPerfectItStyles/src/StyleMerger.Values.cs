/*
 * Each method compares two lists of one kind of style rule by UniqueId and turns the result into
 * style commands plus the items to carry forward. The three per-check methods take the running
 * pair of rules map and commands and return it extended, so successive calls for different checks
 * and rule kinds build on each other's output. The global-settings and custom-check methods
 * instead return the carried items and a fresh command sequence for the caller to apply. In every
 * method, delete commands come before update commands.
 */
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles.Comparers;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using static TorvoTor.PerfectIt.DataTypes.Styles.Commands.StyleCommandCon;

namespace TorvoTor.PerfectIt.Styles
{
    /// <summary>
    /// The comparisons of options, custom options, fine-tuning, global settings and custom checks,
    /// done as for the choices: items are matched by UniqueId; parent items the child lacks become
    /// deletes, matched items that differ become updates (the child's item, keeping the parent's
    /// detailed explanation when it has none), and child items the parent lacks are kept.
    /// </summary>
    public static partial class StyleMerger
    {
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand> commands) CreateMissingStyleOptionValues((Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) x,
            StyleId styleId, CheckId checkId, Lst<StyleOption> originalOptions, Lst<StyleOption> newOptions)
        {
            // The first GetMissing result feeds DeleteStyleOptionCommand, and the second becomes
            // the options added to the map. Swapping the argument order swaps which side is
            // deleted and which is kept.
            var missingOptions = StyleRuleComparer.GetMissing(newOptions, originalOptions, (a, b) => a.UniqueId == b.UniqueId);
            var additionalOptions = StyleRuleComparer.GetMissing(originalOptions, newOptions, (a, b) => a.UniqueId == b.UniqueId);
            // Pairs with the same UniqueId but unequal values pass the predicate and are merged
            // through GetChosenRuleAndDetailedExplanation. An option equal on both sides fails the
            // predicate.
            var updatedOptions = StyleRuleHelpers.GetChanges(originalOptions, newOptions, (a, b) => a.UniqueId == b.UniqueId && a != b, StyleRuleHelpers.GetChosenRuleAndDetailedExplanation);

            // With nothing to add, the map is returned unchanged, so no empty StyleRules entry is
            // created for a check that lacks one. Otherwise an existing entry gets these options
            // appended after its own, and a missing entry is created holding only them. The
            // commands are appended to x.Item2 through deferred Concat calls, so they are produced
            // only when the caller enumerates the sequence.
            return (additionalOptions.Count == 0
                    ? x.Item1
                    : x.Item1.AddOrUpdate(checkId,
                        k => k.With(Options: k.Options.AddRange(additionalOptions)),
                        () => new StyleRules(Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty, additionalOptions, Lst<StyleCustomOption>.Empty, Lst<StyleFineTuning>.Empty)),
                x.Item2
                    .Concat(missingOptions.Map(k => DeleteStyleOptionCommand(styleId, checkId, k)))
                    .Concat(updatedOptions.Map(k => UpdateStyleOptionCommand(styleId, checkId, k))));
        }

        /// <summary>
        /// Same comparison for custom options. When the check has no entry yet, the new StyleRules
        /// gets these in its third slot, with choices, options and fine-tuning empty.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand> commands) CreateMissingStyleCustomOptionValues((Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) x,
            StyleId styleId, CheckId checkId, Lst<StyleCustomOption> originalOptions, Lst<StyleCustomOption> newOptions)
        {
            var missingOptions = StyleRuleComparer.GetMissing(newOptions, originalOptions, (a, b) => a.UniqueId == b.UniqueId);
            var additionalOptions = StyleRuleComparer.GetMissing(originalOptions, newOptions, (a, b) => a.UniqueId == b.UniqueId);
            var updatedOptions = StyleRuleHelpers.GetChanges(originalOptions, newOptions, (a, b) => a.UniqueId == b.UniqueId && a != b, StyleRuleHelpers.GetChosenRuleAndDetailedExplanation);

            return (additionalOptions.Count == 0
                    ? x.Item1
                    : x.Item1.AddOrUpdate(checkId,
                        k => k.With(CustomOptions: k.CustomOptions.AddRange(additionalOptions)),
                        () => new StyleRules(Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty, Lst<StyleOption>.Empty, additionalOptions, Lst<StyleFineTuning>.Empty)),
                x.Item2
                    .Concat(missingOptions.Map(k => DeleteStyleCustomOptionCommand(styleId, checkId, k)))
                    .Concat(updatedOptions.Map(k => UpdateStyleCustomOptionCommand(styleId, checkId, k))));
        }

        /// <summary>
        /// Same comparison for fine-tuning, which fills the last StyleRules slot when the check has
        /// no entry yet.
        /// </summary>
        private static (Map<CheckId, StyleRules>, IEnumerable<StyleCommand> commands) CreateMissingStyleFineTuningValues((Map<CheckId, StyleRules>, IEnumerable<StyleCommand>) x,
            StyleId styleId, CheckId checkId, Lst<StyleFineTuning> originalFineTuning, Lst<StyleFineTuning> newFineTuning)
        {
            var missingFineTuning = StyleRuleComparer.GetMissing(newFineTuning, originalFineTuning, (a, b) => a.UniqueId == b.UniqueId);
            var additionalFineTuning = StyleRuleComparer.GetMissing(originalFineTuning, newFineTuning, (a, b) => a.UniqueId == b.UniqueId);
            var updatedFineTuning = StyleRuleHelpers.GetChanges(originalFineTuning, newFineTuning, (a, b) => a.UniqueId == b.UniqueId && a != b, StyleRuleHelpers.GetChosenRuleAndDetailedExplanation);

            return (additionalFineTuning.Count == 0
                    ? x.Item1
                    : x.Item1.AddOrUpdate(checkId,
                        k => k.With(FineTuning: k.FineTuning.AddRange(additionalFineTuning)),
                        () => new StyleRules(Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty, Lst<StyleOption>.Empty, Lst<StyleCustomOption>.Empty, additionalFineTuning)),
                x.Item2
                    .Concat(missingFineTuning.Map(k => DeleteStyleFineTuningCommand(styleId, checkId, k)))
                    .Concat(updatedFineTuning.Map(k => UpdateStyleFineTuningCommand(styleId, checkId, k))));
        }

        /// <summary>
        /// Both parent and child have global settings (other than the partner style).
        /// </summary>
        private static (Lst<StyleGlobalSetting>, Lst<StyleCommand>) CombineNewChildStyle(StyleId x, Lst<StyleGlobalSetting> y, Lst<StyleGlobalSetting> z)
        {
            // Uses plain StyleRuleComparer.GetChanges, with no detailed-explanation merge. The
            // second GetMissing result is returned for the caller to keep instead of being added
            // to any map.
            var missingSettings = StyleRuleComparer.GetMissing(z, y, (a, b) => a.UniqueId == b.UniqueId);
            var additionalSettings = StyleRuleComparer.GetMissing(y, z, (a, b) => a.UniqueId == b.UniqueId);
            var updatedSettings = StyleRuleComparer.GetChanges(y, z, (a, b) => a.UniqueId == b.UniqueId && a != b);

            // Built with AddRange on an empty Lst, so the commands are materialized now, unlike
            // the deferred sequences of the other methods.
            return (additionalSettings, Lst<StyleCommand>.Empty
                .AddRange(missingSettings.Map(k => DeleteStyleGlobalSettingCommand(x, k)))
                .AddRange(updatedSettings.Map(k => UpdateStyleGlobalSettingCommand(x, k))));
        }

        /// <summary>
        /// Both parent and child have custom checks.
        /// </summary>
        private static (Lst<StyleCustomCheck>, IEnumerable<StyleCommand>) CombineNewStyle(StyleId x, Lst<StyleCustomCheck> y, Lst<StyleCustomCheck> z)
        {
            // Mirrors the global-settings comparison for custom checks, but returns the commands
            // as a Concat sequence instead of a Lst, with deletes first.
            var missingChecks = StyleRuleComparer.GetMissing(z, y, (a, b) => a.UniqueId == b.UniqueId);
            var additionalChecks = StyleRuleComparer.GetMissing(y, z, (a, b) => a.UniqueId == b.UniqueId);
            var updatedChecks = StyleRuleComparer.GetChanges(y, z, (a, b) => a.UniqueId == b.UniqueId && a != b);

            return (additionalChecks, missingChecks.Map(k => DeleteStyleCustomCheckCommand(x, k))
                .Concat(updatedChecks.Map(k => UpdateStyleCustomCheckCommand(x, k))));
        }
    }
}
