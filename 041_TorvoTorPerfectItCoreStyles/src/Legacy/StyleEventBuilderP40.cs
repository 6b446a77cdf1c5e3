/*
 * Rebuilds a style definition one event at a time: Process sends the event to Create when there is
 * no current style, and to Apply when there is one. Apply treats a created-style event as a child
 * style layered over the current one. It hands choice, option, custom option, fine-tuning, global
 * setting, custom check, update and publish events to StyleEventBuilder.axy, and leaves the style
 * unchanged for any other event type. Layering goes through the Merge overloads, which keep
 * ancestor entries ahead of the child's. Each Process call is traced on entry and exit with raw
 * Stopwatch timestamps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using Checks = TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.Core.Styles.Legacy
{
    public static class StyleEventBuilderP40
    {
        #region Private Data Members

        /// <summary>
        /// Shared by every call; Process writes one entry record and one exit record per call
        /// through it.
        /// </summary>
        static private LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleEventBuilderP40));

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the next state of the style after applying one event, where style is the state
        /// built so far and None means no event has been applied yet.
        /// </summary>
        public static Either<Failure, StyleDefinition> Process(StyleEvent evt, Option<StyleDefinition> style)
        {
            logger.TraceEnter("Process", null, new[] { "evt", "style" }, new object[] { evt, style });
            // Raw Stopwatch ticks, passed with the end ticks to TraceLeave so it can report the
            // elapsed time.
            var startTime = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, StyleDefinition> result;
            try
            {
                // With no current style the event must be a CreatedStyleEvent; any other type
                // makes the cast throw InvalidCastException, which the catch below traces and
                // rethrows.
                result = style.Match<Either<Failure, StyleDefinition>>(
                    Some: s => Apply(evt, s),
                    None: () => Create((CreatedStyleEvent)evt));
            }
            catch (Exception ex)
            {
                logger.TraceLeave("Process", null, startTime, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                // A bare throw rethrows the same exception with its stack trace, so callers still
                // see the failure after it has been logged.
                throw;
            }

            logger.TraceLeave("Process", null, startTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        #endregion

        #region Private Methods

        private static Either<Failure, StyleDefinition> Apply(StyleEvent a, StyleDefinition x)
        {
            switch (a)
            {
                // A creation event on an existing style builds a new child style and treats x as
                // its parent.
                case CreatedStyleEvent created:
                    return CreateFromParent(created, x);

                case UpdatedStyleEvent updatedEvt:
                    return StyleEventBuilder.axy(x, updatedEvt);
                case PublishedStyleEvent publishedEvt:
                    return StyleEventBuilder.axy(x, publishedEvt);

                case CreatedStyleChoiceEvent createdEvt:
                    return StyleEventBuilder.axy(x, createdEvt);
                case CreatedStyleOptionEvent createdEvt:
                    return StyleEventBuilder.axy(x, createdEvt);
                case CreatedStyleCustomOptionEvent createdEvt:
                    return StyleEventBuilder.axy(x, createdEvt);
                case CreatedStyleFineTuningEvent createdEvt:
                    return StyleEventBuilder.axy(x, createdEvt);
                case CreatedStyleGlobalSettingEvent createdEvt:
                    return StyleEventBuilder.axy(x, createdEvt);
                case CreatedStyleCustomCheckEvent createdEvt:
                    return StyleEventBuilder.axy(x, createdEvt);

                case DeletedStyleChoiceEvent deletedEvt:
                    return StyleEventBuilder.axy(x, deletedEvt);
                case DeletedStyleOptionEvent deletedEvt:
                    return StyleEventBuilder.axy(x, deletedEvt);
                case DeletedStyleCustomOptionEvent deletedEvt:
                    return StyleEventBuilder.axy(x, deletedEvt);
                case DeletedStyleFineTuningEvent deletedEvt:
                    return StyleEventBuilder.axy(x, deletedEvt);
                case DeletedStyleGlobalSettingEvent deletedEvt:
                    return StyleEventBuilder.axy(x, deletedEvt);
                case DeletedStyleCustomCheckEvent deletedEvt:
                    return StyleEventBuilder.axy(x, deletedEvt);

                case UpdatedStyleChoiceEvent updatedEvt:
                    return StyleEventBuilder.axy(x, updatedEvt);
                case UpdatedStyleOptionEvent updatedEvt:
                    return StyleEventBuilder.axy(x, updatedEvt);
                case UpdatedStyleCustomOptionEvent updatedEvt:
                    return StyleEventBuilder.axy(x, updatedEvt);
                case UpdatedStyleFineTuningEvent updatedEvt:
                    return StyleEventBuilder.axy(x, updatedEvt);
                case UpdatedStyleGlobalSettingEvent updatedEvt:
                    return StyleEventBuilder.axy(x, updatedEvt);
                case UpdatedStyleCustomCheckEvent updatedEvt:
                    return StyleEventBuilder.axy(x, updatedEvt);

                // Event types not listed above return x unchanged, wrapped as a success.
                default: return x;
            }
        }

        /// <summary>
        /// Copies every field of the event's style as it stands, without merging anything.
        /// </summary>
        private static StyleDefinition Create(CreatedStyleEvent a)
        {
            return new StyleDefinition(
                a.Style.Id,
                a.Style.ParentStyle,
                a.Style.ParentStyleId,
                a.Style.Description,
                a.Style.Rules,
                a.Style.GlobalSettings,
                a.Style.CustomChecks,
                a.Style.IsBuiltInStyle,
                a.Style.BrandingImage,
                a.Style.PoweredByImage,
                a.Style.IsProprietaryBranding);
        }

        /// <summary>
        /// Takes identity, parent links, description and branding from the child alone; only rules,
        /// global settings and custom checks are combined, with x as the ancestor.
        /// </summary>
        private static Either<Failure, StyleDefinition> CreateFromParent(CreatedStyleEvent a, StyleDefinition x)
        {
            return new StyleDefinition(
                a.Style.Id,
                a.Style.ParentStyle,
                a.Style.ParentStyleId,
                a.Style.Description,
                Merge(x.Rules, a.Style.Rules),
                Merge(x.GlobalSettings, a.Style.GlobalSettings),
                Merge(x.CustomChecks, a.Style.CustomChecks),
                a.Style.IsBuiltInStyle,
                a.Style.BrandingImage,
                a.Style.PoweredByImage,
                a.Style.IsProprietaryBranding);
        }

        /// <summary>
        /// Ancestor items come first, followed by the child's; duplicates are kept.
        /// </summary>
        private static Lst<StyleCustomCheck> Merge(Lst<StyleCustomCheck> a, Lst<StyleCustomCheck> x)
        {
            return a.Append(x);
        }

        private static Lst<StyleGlobalSetting> Merge(Lst<StyleGlobalSetting> a, Lst<StyleGlobalSetting> x)
        {
            return a.Append(x);
        }

        private static Map<CheckId, StyleRules> Merge(Map<CheckId, StyleRules> a, Map<CheckId, StyleRules> x)
        {
            // The result is rebuilt from empty over the registered check types, so a rule whose
            // CheckId is not in CheckTypes.All is left out even if either side has it.
            return Checks.Configuration.CheckTypes.All.Fold(
                Map<CheckId, StyleRules>.Empty,
                (s, def) => MergeRule(s, def.Id, a.Find(def.Id), x.Find(def.Id)));
        }

        private static Map<CheckId, StyleRules> MergeRule(Map<CheckId, StyleRules> a, CheckId id, Option<StyleRules> ancestor, Option<StyleRules> effective)
        {
            // Four cases: both sides present gives the merged rules, only one side present keeps
            // that side, and neither leaves the map unchanged.
            return ancestor.Match(
                Some: growing => effective.Match(
                    Some: e => a.AddOrUpdate(id, Merge(growing, e)),
                    None: () => a.AddOrUpdate(id, growing)),
                None: () => effective.Match(
                    Some: e => a.AddOrUpdate(id, e),
                    None: () => a));
        }

        // If an option is repeated in a child style, then it replaces the ancestor one...
        // Except, of course, if the ancestor was built-in, since you can't update a built-in!
        private static Lst<StyleOption> Merge(Lst<StyleOption> a, Lst<StyleOption> x)
        {
            // Starts from a copy of the ancestor list and adds the child options one at a time.
            // For example, if the ancestor holds option A with Id "u1" and the child has B with
            // the same OptionId, the result is [B]. If A's Id were "BuiltIn_1", the result would
            // be [A, B].
            return x.Fold(
                new Lst<StyleOption>(a),
                (growing, effective) =>
                {
                    // Only the first ancestor option with a matching OptionId is considered for
                    // removal.
                    var removed = growing.Find(o => o.OptionId == effective.OptionId)
                        .Match(
                            Some: existing => existing.Id.StartsWith("BuiltIn_") ? growing : growing.Remove(existing),
                            None: () => growing);

                    return removed.Add(effective);
                });
        }

        private static StyleRules Merge(StyleRules a, StyleRules x)
        {
            // Choices, custom options and fine-tuning are appended with the ancestor's entries
            // first; only options use the replace-by-OptionId rule. All other StyleRules fields
            // keep the ancestor's values.
            return a.With(
                Choices: a.Choices.Append(x.Choices),
                Options: Merge(a.Options, x.Options),
                CustomOptions: a.CustomOptions.Append(x.CustomOptions),
                FineTuning: a.FineTuning.Append(x.FineTuning));
        }

        #endregion
    }
}
