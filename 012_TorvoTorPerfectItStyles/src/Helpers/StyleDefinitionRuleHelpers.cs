#region using
using System;
using System.Collections.Generic;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
#endregion

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    /// <summary>
    /// Utility class to aid manipulating <see cref="StyleDefinition"/> objects containing
    /// <see cref="StyleRules"/>.
    /// </summary>
    public static class StyleDefinitionRuleHelpers
    {
        /// <summary>
        /// One logger serves every helper here; each method traces its own signature string, so
        /// those strings must be kept in step with the signatures when they change.
        /// </summary>
        static private readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleDefinitionRuleHelpers));
    
        /// <summary>
        /// Add <see cref="StyleChoice"/>s to a <see cref="StyleDefinition"/>.
        /// </summary>
        /// <param name="styleDefinition">The <see cref="StyleDefinition"/> to be updated.</param>
        /// <param name="checkId">The <see cref="CheckId"/> to update.</param>
        /// <param name="choices">The <see cref="StyleChoiceGroup"/>s and <see cref="StyleChoice"/>s to add.</param>
        /// <returns>A new <see cref="StyleDefinition"/> based on the original <see cref="StyleDefinition"/> but including the <see cref="StyleChoice"/>s.</returns>
        static public StyleDefinition Add(this StyleDefinition styleDefinition, CheckId checkId, Map<StyleChoiceGroup, Lst<StyleChoice>> choices)
        {
            Logger.TraceEnter
                (
                    "StyleDefinitionRuleHelpers.Add(StyleDefinition, CheckId, map{str:checked uint32, StyleChoice-list})",
                    null,
                    new[] { nameof(styleDefinition), nameof(checkId), nameof(choices) },
                    new object[] { styleDefinition, checkId, choices }
                );

            // The timestamp is taken after TraceEnter, so the time spent writing the entry trace
            // is not counted in the elapsed time passed to TraceLeave.
            long enterTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            StyleDefinition returnValue;
            try
            {
                // An empty map returns the very same StyleDefinition instance, so no empty rules
                // entry is ever created for the check.
                if (choices.Count > 0)
                {
                    // Rules is the fifth argument of With and the only one given a value here;
                    // keep the position if the With signature changes. For an existing check the
                    // new groups are added to the ones it already has; for a check with no rules
                    // yet, a fresh StyleRules is made holding only these choices and empty
                    // options, custom options and fine-tunings.
                    returnValue = styleDefinition.With
                        (
                            null,
                            null,
                            null,
                            null,
                            styleDefinition.Rules.AddOrUpdate(checkId, (StyleRules x) => x.With(x.Choices.AddRange(choices), null, null, null), () => StyleRules.New(choices, Lst<StyleOption>.Empty, Lst<StyleCustomOption>.Empty, Lst<StyleFineTuning>.Empty)),
                            null,
                            null,
                            null,
                            null,
                            null,
                            null
                        );
                }
                else
                {
                    // Returning the input unchanged keeps the no-op case from allocating a new
                    // definition.
                    returnValue = styleDefinition;
                }
            }
            catch (Exception ex)
            {
                // The exception is traced as the leave value and then rethrown with a bare throw,
                // which keeps its original stack trace; every method in this class follows the
                // same enter, try, leave-on-error, leave-on-success pattern.
                Logger.TraceLeave("StyleDefinitionRuleHelpers.Add(StyleDefinition, CheckId, map{str:checked uint32, StyleChoice-list})", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });

                throw;
            }

            // On success the return value is traced under a null name, which distinguishes it from
            // the failure trace, where the value is named after the exception.
            Logger.TraceLeave("StyleDefinitionRuleHelpers.Add(StyleDefinition, CheckId, map{str:checked uint32, StyleChoice-list})", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

            return returnValue;
        }

        /// <summary>
        /// Add <see cref="StyleCustomOption"/>s to a <see cref="StyleDefinition"/>.
        /// </summary>
        /// <param name="styleDefinition">The <see cref="StyleDefinition"/> to be updated.</param>
        /// <param name="checkId">The <see cref="CheckId"/> to update.</param>
        /// <param name="options">The <see cref="StyleCustomOption"/>s to add.</param>
        /// <returns>A new <see cref="StyleDefinition"/> based on the original <see cref="StyleDefinition"/> but including the <see cref="StyleCustomOption"/>s.</returns>
        static public StyleDefinition Add(this StyleDefinition styleDefinition, CheckId checkId, Lst<StyleCustomOption> options)
        {
            Logger.TraceEnter
                (
                    "StyleDefinitionRuleHelpers.Add(StyleDefinition, CheckId, lst{StyleCustomOption})",
                    null,
                    new[] { nameof(styleDefinition), nameof(checkId), nameof(options) },
                    new object[] { styleDefinition, checkId, options }
                );

            long enterTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            StyleDefinition returnValue;
            try
            {
                // With no custom options the input definition is returned as is, which avoids
                // adding an empty rules entry for a check that had none.
                if (options.Any())
                {
                    // An existing check keeps its choices, options and fine-tunings and gets these
                    // custom options appended; a new check gets rules holding only these custom
                    // options.
                    returnValue = styleDefinition.With
                        (
                            null,
                            null,
                            null,
                            null,
                            styleDefinition.Rules.AddOrUpdate(checkId, (StyleRules x) => x.With(null, null, x.CustomOptions.AddRange(options), null), () => new StyleRules(Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty, Lst<StyleOption>.Empty, options, Lst<StyleFineTuning>.Empty)),
                            null,
                            null,
                            null,
                            null,
                            null,
                            null
                        );
                }
                else
                {
                    returnValue = styleDefinition;
                }
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("StyleDefinitionRuleHelpers.Add(StyleDefinition, CheckId, lst{StyleCustomOption})", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });

                throw;
            }

            Logger.TraceLeave("StyleDefinitionRuleHelpers.Add(StyleDefinition, CheckId, lst{StyleCustomOption})", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

            return returnValue;
        }

        /// <summary>
        /// Add <see cref="StyleOption"/>s to a <see cref="StyleDefinition"/>.
        /// </summary>
        /// <param name="styleDefinition">The <see cref="StyleDefinition"/> to be updated.</param>
        /// <param name="checkId">The <see cref="CheckId"/> to update.</param>
        /// <param name="options">The <see cref="StyleOption"/>s to add.</param>
        /// <returns>A new <see cref="StyleDefinition"/> based on the original <see cref="StyleDefinition"/> but including the <see cref="StyleOption"/>s.</returns>
        static public StyleDefinition Add(this StyleDefinition styleDefinition, CheckId checkId, Lst<StyleOption> options)
        {
            Logger.TraceEnter
                (
                    "StyleDefinitionRuleHelpers.Add(StyleDefinition, CheckId, lst{StyleOption})",
                    null,
                    new[] { nameof(styleDefinition), nameof(checkId), nameof(options) },
                    new object[] { styleDefinition, checkId, options }
                );

            long enterTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            StyleDefinition returnValue;
            try
            {
                // With no options the input definition is returned as is, so no empty rules entry
                // is created.
                if (options.Any())
                {
                    // An existing check gets these options appended after its current ones; a new
                    // check gets rules holding only these options.
                    returnValue = styleDefinition.With
                        (
                            null,
                            null,
                            null,
                            null,
                            styleDefinition.Rules.AddOrUpdate(checkId, (StyleRules x) => x.With(null, x.Options.AddRange(options), null, null), () => new StyleRules(Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty, options, Lst<StyleCustomOption>.Empty, Lst<StyleFineTuning>.Empty)),
                            null,
                            null,
                            null,
                            null,
                            null,
                            null
                        );
                }
                else
                {
                    returnValue = styleDefinition;
                }
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("StyleDefinitionRuleHelpers.Add(StyleDefinition, CheckId, lst{StyleOption})", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });

                throw;
            }

            Logger.TraceLeave("StyleDefinitionRuleHelpers.Add(StyleDefinition, CheckId, lst{StyleOption})", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

            return returnValue;
        }

        /// <summary>
        /// Add a <see cref="StyleFineTuning"/> to a <see cref="StyleDefinition"/>.
        /// </summary>
        /// <param name="styleDefinition">The <see cref="StyleDefinition"/> to be updated.</param>
        /// <param name="checkId">The <see cref="CheckId"/> to update.</param>
        /// <param name="fineTuning">The <see cref="StyleFineTuning"/> to add.</param>
        /// <returns>A new <see cref="StyleDefinition"/> based on the original <see cref="StyleDefinition"/> but including the <see cref="StyleFineTuning"/>s.</returns>
        static public StyleDefinition Add(this StyleDefinition styleDefinition, CheckId checkId, StyleFineTuning fineTuning)
        {
            Logger.TraceEnter
                (
                    "StyleDefinitionRuleHelpers.Add(StyleDefinition, CheckId, StyleFineTuning)",
                    null,
                    new[] { nameof(styleDefinition), nameof(checkId), nameof(fineTuning) },
                    new object[] { styleDefinition, checkId, fineTuning }
                );

            long enterTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            StyleDefinition returnValue;
            try
            {
                // The single fine-tuning is wrapped in a one-item list and passed to the list
                // overload, so it always goes down the non-empty path there. Both overloads trace,
                // so one call gives two nested enter and leave pairs.
                returnValue = Add(styleDefinition, checkId, Prelude.List(fineTuning));
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("StyleDefinitionRuleHelpers.Add(StyleDefinition, CheckId, StyleFineTuning)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });

                throw;
            }

            Logger.TraceLeave("StyleDefinitionRuleHelpers.Add(StyleDefinition, CheckId, StyleFineTuning)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

            return returnValue;
        }

        /// <summary>
        /// Add a <see cref="StyleFineTuning"/>s to a <see cref="StyleDefinition"/>.
        /// </summary>
        /// <param name="styleDefinition">The <see cref="StyleDefinition"/> to be updated.</param>
        /// <param name="checkId">The <see cref="CheckId"/> to update.</param>
        /// <param name="fineTunings">The <see cref="StyleFineTuning"/>s to add.</param>
        /// <returns>A new <see cref="StyleDefinition"/> based on the original <see cref="StyleDefinition"/> but including the <see cref="StyleFineTuning"/>s.</returns>
        static public StyleDefinition Add(this StyleDefinition styleDefinition, CheckId checkId, Lst<StyleFineTuning> fineTunings)
        {
            Logger.TraceEnter
                (
                    "StyleDefinitionRuleHelpers.Add(StyleDefinition, CheckId, lst{StyleFineTuning})",
                    null,
                    new[] { nameof(styleDefinition), nameof(checkId), nameof(fineTunings) },
                    new object[] { styleDefinition, checkId, fineTunings }
                );

            long enterTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            StyleDefinition returnValue;
            try
            {
                // With no fine-tunings the input definition is returned as is, so no empty rules
                // entry is created.
                if (fineTunings.Any())
                {
                    // An existing check gets these fine-tunings appended; a new check gets rules
                    // holding only these fine-tunings.
                    returnValue = styleDefinition.With
                        (
                            null,
                            null,
                            null,
                            null,
                            styleDefinition.Rules.AddOrUpdate(checkId, (StyleRules x) => x.With(null, null, null, x.FineTuning.AddRange(fineTunings)), () => new StyleRules(Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty, Lst<StyleOption>.Empty, Lst<StyleCustomOption>.Empty, fineTunings)),
                            null,
                            null,
                            null,
                            null,
                            null,
                            null
                        );
                }
                else
                {
                    returnValue = styleDefinition;
                }
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("StyleDefinitionRuleHelpers.Add(StyleDefinition, CheckId, lst{StyleFineTuning})", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });

                throw;
            }

            Logger.TraceLeave("StyleDefinitionRuleHelpers.Add(StyleDefinition, CheckId, lst{StyleFineTuning})", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

            return returnValue;
        }

        /// <summary>
        /// Remove a <see cref="StyleChoice"/> from the <see cref="StyleDefinition"/> rules.
        /// </summary>
        /// <param name="styleDefinition">The <see cref="StyleDefinition"/> to be updated.</param>
        /// <param name="checkId">The <see cref="CheckId"/> to update.</param>
        /// <param name="styleChoiceGroup">The <see cref="StyleChoiceGroup"/> of the choice to remove.</param>
        /// <param name="choice">The <see cref="StyleChoice"/> to remove.</param>
        /// <returns>A new <see cref="StyleDefinition"/> based on the original <see cref="StyleDefinition"/> but without the choice.</returns>
        static public StyleDefinition Remove(this StyleDefinition styleDefinition, CheckId checkId, StyleChoiceGroup styleChoiceGroup, StyleChoice choice)
        {
            Logger.TraceEnter
                (
                    "StyleDefinitionRuleHelpers.Remove(StyleDefinition, CheckId, StyleChoiceGroup, StyleChoice)",
                    null,
                    new[] { nameof(styleDefinition), nameof(checkId), nameof(styleChoiceGroup), nameof(choice) },
                    new object[] { styleDefinition, checkId, styleChoiceGroup, choice }
                );

            long enterTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            StyleDefinition returnValue;
            try
            {
                // The work is handed to RemoveChoice; this overload only adds tracing around it.
                returnValue = styleDefinition.RemoveChoice(checkId, styleChoiceGroup, choice);
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("StyleDefinitionRuleHelpers.Remove(StyleDefinition, CheckId, StyleChoiceGroup, StyleChoice)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });

                throw;
            }

            Logger.TraceLeave("StyleDefinitionRuleHelpers.Remove(StyleDefinition, CheckId, StyleChoiceGroup, StyleChoice)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

            return returnValue;
        }

        /// <summary>
        /// Remove a <see cref="StyleOption"/> from the <see cref="StyleDefinition"/> rules.
        /// </summary>
        /// <param name="styleDefinition">The <see cref="StyleDefinition"/> to be updated.</param>
        /// <param name="checkId">The <see cref="CheckId"/> to update.</param>
        /// <param name="option">The <see cref="StyleOption"/> to remove.</param>
        /// <returns>A new <see cref="StyleDefinition"/> based on the original <see cref="StyleDefinition"/> but without the <see cref="StyleOption"/>.</returns>
        static public StyleDefinition Remove(this StyleDefinition styleDefinition, CheckId checkId, StyleOption option)
        {
            Logger.TraceEnter
                (
                    "StyleDefinitionRuleHelpers.Remove(StyleDefinition, CheckId, StyleOption)",
                    null,
                    new[] { nameof(styleDefinition), nameof(checkId), nameof(option) },
                    new object[] { styleDefinition, checkId, option }
                );

            long enterTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            StyleDefinition returnValue;
            try
            {
                // A check with no rules returns the input definition unchanged. Otherwise the
                // option is taken out and the result goes through UpdateRulesForCheck, so if this
                // was the last rule of any kind for the check, the whole entry for the check is
                // dropped.
                returnValue = styleDefinition.Rules.Find(checkId).Match
                    (
                        (StyleRules x) => UpdateRulesForCheck(styleDefinition, checkId, x.With(null, x.Options.Remove(option), null, null)),
                        () => styleDefinition
                    );
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("StyleDefinitionRuleHelpers.Remove(StyleDefinition, CheckId, StyleOption)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });

                throw;
            }

            Logger.TraceLeave("StyleDefinitionRuleHelpers.Remove(StyleDefinition, CheckId, StyleOption)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

            return returnValue;
        }

        /// <summary>
        /// Remove a <see cref="StyleCustomOption"/> from the <see cref="StyleDefinition"/> rules.
        /// </summary>
        /// <param name="styleDefinition">The <see cref="StyleDefinition"/> to be updated.</param>
        /// <param name="checkId">The <see cref="CheckId"/> to update.</param>
        /// <param name="option">The <see cref="StyleCustomOption"/> to remove.</param>
        /// <returns>A new <see cref="StyleDefinition"/> based on the original <see cref="StyleDefinition"/> but without the <see cref="StyleCustomOption"/>.</returns>
        static public StyleDefinition Remove(this StyleDefinition styleDefinition, CheckId checkId, StyleCustomOption option)
        {
            Logger.TraceEnter
                (
                    "StyleDefinitionRuleHelpers.Remove(StyleDefinition, CheckId, StyleCustomOption)",
                    null,
                    new[] { nameof(styleDefinition), nameof(checkId), nameof(option) },
                    new object[] { styleDefinition, checkId, option }
                );

            long enterTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            StyleDefinition returnValue;
            try
            {
                // A check with no rules returns the input definition unchanged. Otherwise the
                // custom option is taken out and UpdateRulesForCheck drops the check's entry if
                // nothing is left in it.
                returnValue = styleDefinition.Rules.Find(checkId).Match
                    (
                        (StyleRules x) => UpdateRulesForCheck(styleDefinition, checkId, x.With(null, null, x.CustomOptions.Remove(option), null)),
                        () => styleDefinition
                    );
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("StyleDefinitionRuleHelpers.Remove(StyleDefinition, CheckId, StyleCustomOption)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });

                throw;
            }

            Logger.TraceLeave("StyleDefinitionRuleHelpers.Remove(StyleDefinition, CheckId, StyleCustomOption)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

            return returnValue;
        }

        /// <summary>
        /// Remove a <see cref="StyleFineTuning"/> from the <see cref="StyleDefinition"/> rules.
        /// </summary>
        /// <param name="styleDefinition">The <see cref="StyleDefinition"/> to be updated.</param>
        /// <param name="checkId">The <see cref="CheckId"/> to update.</param>
        /// <param name="fineTuning">The <see cref="StyleFineTuning"/> to remove.</param>
        /// <returns>A new <see cref="StyleDefinition"/> based on the original <see cref="StyleDefinition"/> but without the <see cref="StyleFineTuning"/>.</returns>
        static public StyleDefinition Remove(this StyleDefinition styleDefinition, CheckId checkId, StyleFineTuning fineTuning)
        {
            Logger.TraceEnter
                (
                    "StyleDefinitionRuleHelpers.Remove(StyleDefinition, CheckId, StyleFineTuning)",
                    null,
                    new[] { nameof(styleDefinition), nameof(checkId), nameof(fineTuning) },
                    new object[] { styleDefinition, checkId, fineTuning }
                );

            long enterTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            StyleDefinition returnValue;
            try
            {
                // A check with no rules returns the input definition unchanged. Otherwise the
                // fine-tuning is taken out and UpdateRulesForCheck drops the check's entry if
                // nothing is left in it.
                returnValue = styleDefinition.Rules.Find(checkId).Match
                    (
                        (StyleRules x) => UpdateRulesForCheck(styleDefinition, checkId, x.With(null, null, null, x.FineTuning.Remove(fineTuning))),
                        () => styleDefinition
                    );
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("StyleDefinitionRuleHelpers.Remove(StyleDefinition, CheckId, StyleFineTuning)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });

                throw;
            }

            Logger.TraceLeave("StyleDefinitionRuleHelpers.Remove(StyleDefinition, CheckId, StyleFineTuning)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

            return returnValue;
        }

        /// <summary>
        /// Removes the <see cref="StyleCustomCheck"/> from the <see cref="StyleDefinition"/>.
        /// </summary>
        /// <param name="styleDefinition">The original <see cref="StyleDefinition" />.</param>
        /// <param name="styleCustomCheck">The <see cref="StyleCustomCheck" /> to remove.</param>
        /// <returns>A new <see cref="StyleDefinition" /> based on the original <see cref="StyleDefinition" /> but without the removed <see cref="StyleCustomCheck" />.</returns>
        static public StyleDefinition Remove(this StyleDefinition styleDefinition, StyleCustomCheck styleCustomCheck)
        {
            Logger.TraceEnter
                (
                    "StyleDefinitionRuleHelpers.Remove(StyleDefinition, StyleCustomCheck)",
                    null,
                    new[] { nameof(styleDefinition), nameof(styleCustomCheck) },
                    new object[] { styleDefinition, styleCustomCheck }
                );

            long enterTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            StyleDefinition returnValue;
            try
            {
                // Unlike the rule helpers there is no empty or missing check here, so a new
                // definition is always built through With. Custom checks are the seventh argument.
                returnValue = styleDefinition.With
                    (
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        styleDefinition.CustomChecks.Remove(styleCustomCheck),
                        null,
                        null,
                        null,
                        null
                    );
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("StyleDefinitionRuleHelpers.Remove(StyleDefinition, StyleCustomCheck)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });

                throw;
            }

            Logger.TraceLeave("StyleDefinitionRuleHelpers.Remove(StyleDefinition, StyleCustomCheck)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

            return returnValue;
        }

        /// <summary>
        /// Removes the <see cref="StyleGlobalSetting"/> from the <see cref="StyleDefinition"/>.
        /// </summary>
        /// <param name="styleDefinition">The original <see cref="StyleDefinition" />.</param>
        /// <param name="styleGlobalSetting">The <see cref="StyleGlobalSetting" /> to remove.</param>
        /// <returns>A new <see cref="StyleDefinition" /> based on the original <see cref="StyleDefinition" /> but without the removed <see cref="StyleGlobalSetting" />.</returns>
        static public StyleDefinition Remove(this StyleDefinition styleDefinition, StyleGlobalSetting styleGlobalSetting)
        {
            Logger.TraceEnter
                (
                    "StyleDefinitionRuleHelpers.Remove(StyleDefinition, StyleGlobalSetting)",
                    null,
                    new[] { nameof(styleDefinition), nameof(styleGlobalSetting) },
                    new object[] { styleDefinition, styleGlobalSetting }
                );

            long enterTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            StyleDefinition returnValue;
            try
            {
                // A new definition is always built through With, even when the setting is not
                // present. Global settings are the sixth argument.
                returnValue = styleDefinition.With
                    (
                        null,
                        null,
                        null,
                        null,
                        null,
                        styleDefinition.GlobalSettings.Remove(styleGlobalSetting),
                        null,
                        null,
                        null,
                        null,
                        null
                    );
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("StyleDefinitionRuleHelpers.Remove(StyleDefinition, StyleGlobalSetting)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });

                throw;
            }

            Logger.TraceLeave("StyleDefinitionRuleHelpers.Remove(StyleDefinition, StyleGlobalSetting)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

            return returnValue;
        }

        /// <summary>
        /// True when the rules hold no choice, option, custom option or fine-tuning.
        /// </summary>
        private static bool IsEmpty(this StyleRules rules) =>
            rules.Choices.IsEmpty && rules.Options.IsEmpty && rules.CustomOptions.IsEmpty && rules.FineTuning.IsEmpty;

        /// <summary>
        /// Updates the <paramref name="styleDefinition"/>'s rules for the <paramref name="checkId"/> to the specified <paramref name="rules"/>,
        /// or removes the rules for the <paramref name="checkId"/> when <paramref name="rules"/> is empty.
        /// </summary>
        /// <param name="styleDefinition">The original <see cref="StyleDefinition" />.</param>
        /// <param name="checkId">The check to update the rules for.</param>
        /// <param name="rules">The rules for the check.</param>
        /// <returns>A new <see cref="StyleDefinition"/> based on the <paramref name="styleDefinition"/> but with the <paramref name="rules"/> for the <paramref name="checkId"/> added, updated or removed.</returns>
        static public StyleDefinition UpdateRulesForCheck(StyleDefinition styleDefinition, CheckId checkId, StyleRules rules)
        {
            Logger.TraceEnter
                (
                    "StyleDefinitionRuleHelpers.UpdateRulesForCheck(StyleDefinition, CheckId, StyleRules)",
                    null,
                    new[] { nameof(styleDefinition), nameof(checkId), nameof(rules) },
                    new object[] { styleDefinition, checkId, rules }
                );

            long enterTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            StyleDefinition returnValue;
            try
            {
                // Empty rules are never stored: they remove the check's entry instead. This keeps
                // the rule that every check in Rules has at least one choice, option, custom
                // option or fine-tuning, which the Remove helpers rely on when they treat a
                // missing entry as nothing to remove.
                if (!rules.IsEmpty())
                {
                    // AddOrUpdate replaces any rules the check already had with the given ones;
                    // nothing is merged here, so callers pass the complete rules for the check.
                    returnValue = styleDefinition.With
                        (
                            null,
                            null,
                            null,
                            null,
                            styleDefinition.Rules.AddOrUpdate(checkId, rules),
                            null,
                            null,
                            null,
                            null,
                            null,
                            null
                        );
                }
                else
                {
                    // The entry for the check is removed rather than stored empty, so a later
                    // lookup finds no rules for it.
                    returnValue = styleDefinition.With
                        (
                            null,
                            null,
                            null,
                            null,
                            styleDefinition.Rules.Remove(checkId),
                            null,
                            null,
                            null,
                            null,
                            null,
                            null
                        );
                }
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("StyleDefinitionRuleHelpers.UpdateRulesForCheck(StyleDefinition, CheckId, StyleRules)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });

                throw;
            }

            Logger.TraceLeave("StyleDefinitionRuleHelpers.UpdateRulesForCheck(StyleDefinition, CheckId, StyleRules)", null, enterTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });

            return returnValue;
        }
    }
}
