using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Styles.Helpers
{
    /// <summary>
    /// Extension methods that return a new StyleDefinition through With and never change the one
    /// passed in, so callers must keep the returned value.
    /// </summary>
    public static class StyleDefinitionRuleHelpers
    {
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(StyleDefinitionRuleHelpers));

        /// <summary>
        ///     Updates the SDK entry for a given style and check to enable the given choices.
        ///     All rules will be preserved.
        /// </summary>
        /// <param name="styleDefinition">The style which is to be updated.</param>
        /// <param name="checkId">The check for which choice is to be updated.</param>
        /// <param name="choices">The rule choices to be enabled</param>
        /// <returns>An updated StyleDefinition</returns>
        public static StyleDefinition Add(this StyleDefinition styleDefinition, CheckId checkId, Lst<StyleChoice> choices)
        {
            if (choices.Any())
            {
                // An empty list returns the definition unchanged, so no empty StyleRules entry is
                // ever created for a check that had none.
                return styleDefinition.With(
                    rules: styleDefinition.Rules.AddOrUpdate(checkId,
                        a => a.With(choices: a.Choices.AddRange(choices)),
                        () => StyleRules.Empty.With(choices: choices)));
            }

            return styleDefinition;
        }

        public static StyleDefinition Add(this StyleDefinition styleDefinition, CheckId checkId,
            Lst<StyleCustomOption> options)
        {
            if (options.Any())
            {
                return styleDefinition.With(
                    rules: styleDefinition.Rules.AddOrUpdate(checkId,
                        a => a.With(customOptions: a.CustomOptions.AddRange(options)),
                        () => StyleRules.Empty.With(customOptions: options)));
            }

            return styleDefinition;
        }

        public static StyleDefinition Add(this StyleDefinition styleDefinition, CheckId checkId, Lst<StyleOption> options)
        {
            if (options.Any())
            {
                return styleDefinition.With(
                    rules: styleDefinition.Rules.AddOrUpdate(checkId,
                        a => a.With(options: a.Options.AddRange(options)),
                        () => StyleRules.Empty.With(options: options)));
            }

            return styleDefinition;
        }


        public static StyleDefinition Add(this StyleDefinition styleDefinition, CheckId checkId,
            StyleFineTuning fineTuning)
        {
            // Wraps the single fine tuning in a one-item list so it shares the empty-check and
            // create-or-append rules of the list overload.
            return styleDefinition.Add(checkId, List(fineTuning));
        }

        public static StyleDefinition Add(this StyleDefinition styleDefinition, CheckId checkId,
            Lst<StyleFineTuning> fineTunings)
        {
            // Empty input returns the definition unchanged, as in the other Add overloads.
            if (fineTunings.Any())
            {
                return styleDefinition.With(
                    rules: styleDefinition.Rules.AddOrUpdate(checkId,
                        a => a.With(fineTuning: a.FineTuning.AddRange(fineTunings)),
                        () => StyleRules.Empty.With(fineTuning: fineTunings)));
            }

            return styleDefinition;
        }


        /// <summary>
        ///     Updates the SDK entry for a given style and check to remove the given StyleChoice.
        ///     All other StyleChoices known to the SDK will be preserved.
        /// </summary>
        /// <param name="styleDefinition">The style which is to be updated.</param>
        /// <param name="checkId">The check for which choice is to be updated.</param>
        /// <param name="choice">The rule option to be disabled</param>
        /// <returns>An updated StyleDefinition</returns>
        public static StyleDefinition Remove(this StyleDefinition styleDefinition, CheckId checkId, StyleChoice choice)
        {
            // A check with no entry is left untouched; only an existing entry is trimmed and
            // passed through UpdateRulesForCheck, which may drop it.
            return styleDefinition.Rules
                                  .Find(checkId)
                                  .Match(a => a.With(choices: a.Choices.Remove(choice))
                                               .Apply(r => UpdateRulesForCheck(styleDefinition, checkId, r)),
                                      () => styleDefinition);
        }


        /// <summary>
        ///     Updates the SDK entry for a given style and check to remove the given StyleOption.
        ///     All other StyleOptions known to the SDK will be preserved.
        /// </summary>
        /// <param name="styleDefinition">The style which is to be updated.</param>
        /// <param name="checkId">The check for which option is to be updated.</param>
        /// <param name="option">The rule option to be disabled</param>
        /// <returns>An updated StyleDefinition</returns>
        public static StyleDefinition Remove(this StyleDefinition styleDefinition, CheckId checkId, StyleOption option)
        {
            // Removing an option that is not in the list leaves the rules as they were, but the
            // entry is still rewritten through UpdateRulesForCheck.
            return styleDefinition.Rules
                                  .Find(checkId)
                                  .Match(a => a.With(options: a.Options.Remove(option))
                                               .Apply(r => UpdateRulesForCheck(styleDefinition, checkId, r)),
                                      () => styleDefinition);
        }

        public static StyleDefinition Remove(this StyleDefinition styleDefinition, CheckId checkId,
            StyleCustomOption option)
        {
            // Same pattern as the choice and option removals: a missing check returns the
            // definition unchanged, and an entry left empty is dropped.
            return styleDefinition.Rules
                                  .Find(checkId)
                                  .Match(a => a.With(customOptions: a.CustomOptions.Remove(option))
                                               .Apply(r => UpdateRulesForCheck(styleDefinition, checkId, r)),
                                      () => styleDefinition);
        }

        public static StyleDefinition Remove(this StyleDefinition styleDefinition, CheckId checkId,
            StyleFineTuning fineTuning)
        {
            return styleDefinition.Rules
                                  .Find(checkId)
                                  .Match(a => a.With(fineTuning: a.FineTuning.Remove(fineTuning))
                                               .Apply(r => UpdateRulesForCheck(styleDefinition, checkId, r)),
                                      () => styleDefinition);
        }

        /// <summary>
        ///     Updates the SDK entry for a given style to remove the given StyleCustomCheck.
        ///     All other StyleCustomChecks will be preserved.
        /// </summary>
        /// <param name="styleDefinition">The style which is to be updated.</param>
        /// <param name="styleCustomCheck">The custom check to be removed.</param>
        /// <returns>An updated StyleDefinition</returns>
        public static StyleDefinition Remove(this StyleDefinition styleDefinition, StyleCustomCheck styleCustomCheck)
        {
            // Custom checks live outside the per-check rules, so removing one never drops any
            // check entry.
            return styleDefinition.With(
                customChecks: styleDefinition.CustomChecks.Remove(styleCustomCheck));
        }

        /// <summary>
        ///     Updates the SDK entry for a given style to remove the given StyleGlobalSetting.
        ///     All other StyleGlobalSettings will be preserved.
        /// </summary>
        /// <param name="styleDefinition">The style which is to be updated.</param>
        /// <param name="styleGlobalSetting">The global setting to be removed.</param>
        /// <returns>An updated StyleDefinition</returns>
        public static StyleDefinition Remove(this StyleDefinition styleDefinition, StyleGlobalSetting styleGlobalSetting)
        {
            // Global settings also sit outside the per-check rules; this touches nothing in Rules.
            return styleDefinition.With(
                globalSettings: styleDefinition.GlobalSettings.Remove(styleGlobalSetting));
        }

        /// <summary>
        /// Public so other code can replace a check's rules while keeping the rule that empty rules
        /// are removed rather than stored.
        /// </summary>
        public static StyleDefinition UpdateRulesForCheck(StyleDefinition styleDefinition, CheckId checkId,
            StyleRules rules)
        {
            // An empty rule set is never stored: removing the last choice, option, custom option
            // or fine tuning drops the whole check entry, so callers can treat a missing check and
            // an empty one alike.
            return rules.IsEmpty() ? styleDefinition.With(rules: styleDefinition.Rules.Remove(checkId)) : styleDefinition.With(rules: styleDefinition.Rules.AddOrUpdate(checkId, rules));
        }

    }
}
