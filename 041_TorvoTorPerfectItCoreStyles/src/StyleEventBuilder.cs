/*
 * Applies one style event to the current style definition and returns the next definition or a
 * failure. The public Process takes the current definition as an Option, traces entry, exit and
 * timing, and turns None into null before handing off to the private dispatcher. The dispatcher
 * picks an overload by the event's concrete type. A creation event merges the event's style into
 * the current one through the combiner list built in the static constructor; the other listed
 * events call an add, update or remove method on StyleDefinition, and any other event type gets
 * back the incoming definition as is.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Styles.Combiners;
using TorvoTor.PerfectIt.Core.Styles.Comparers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using LanguageExt;
using System;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Styles
{
    public static class StyleEventBuilder
    {
        #region Fields

        /// <summary>
        /// Built once in the static constructor and passed whole to StyleCombiner.Combine on the
        /// create path; the order of entries is the order in which they are handed over.
        /// </summary>
        private static readonly Lst<StyleCombiner.Combiner> Combiners;
        /// <summary>
        /// Used only by the public Process to trace its arguments on entry and its result or
        /// exception on exit.
        /// </summary>
        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleEventBuilder));

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Runs once before the class is first used, so Combiners is filled before any Process call
        /// can reach the create path.
        /// </summary>
        static StyleEventBuilder()
        {
            // Seven combiners, kept in this order.
            Combiners = List<StyleCombiner.Combiner>(StyleChoicesCombiner.Combine,
                SimpleOptionsCombiner.Combine,
                SimpleCustomOptionsCombiner.Combine,
                StyleFineTuningsCombiner.Combine,
                StyleGlobalSettingsCombiner.Combine,
                StyleCustomChecksCombiner.Combine,
                StyleImportBrandingCombiner.Combine);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Pass None when no definition exists yet. Any exception thrown while applying the event
        /// is traced and then rethrown, so the caller sees it rather than a Left.
        /// </summary>
        public static Either<Failure, StyleDefinition> Process(StyleEvent evt, Option<StyleDefinition> style)
        {
            Logger.TraceEnter(nameof(Process), null, new[] { nameof(evt), nameof(style) }, new object[] { evt, style });
            // Raw Stopwatch ticks, not milliseconds; the start and end ticks both go to
            // TraceLeave, which works out the elapsed time.
            var stopwatchTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            Either<Failure, StyleDefinition> result;
            try
            {
                // None becomes null here, so the create path gives StyleCombiner.Combine a null
                // existing style, and every other path calls its StyleDefinition method on that
                // null value.
                result = style.Match(
                    s => Process(evt, s),
                    () => Process(evt, null));
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameof(Process), null, stopwatchTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                // A bare throw keeps the original stack trace after the exit trace is written.
                throw;
            }

            // The name array holds one null entry, so the traced value is logged without a
            // parameter name as the return value.
            Logger.TraceLeave(nameof(Process), null, stopwatchTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }


        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The first matching case wins. The create case passes the event first so that it reaches
        /// the combiner overload; every other case passes the style first and lands on an extension
        /// overload, whose StyleDefinition result converts implicitly into a Right.
        /// </summary>
        private static Either<Failure, StyleDefinition> Process(StyleEvent evt, StyleDefinition style)
        {
            switch (evt)
            {
                case CreatedStyleEvent created:
                    return Process(created, style);

                case UpdatedStyleEvent updated:
                    return Process(style, updated);

                case PublishedStyleEvent published:
                    return Process(style, published);

                case CreatedStyleChoiceEvent created:
                    return Process(style, created);

                case CreatedStyleOptionEvent created:
                    return Process(style, created);

                case CreatedStyleCustomOptionEvent created:
                    return Process(style, created);

                case CreatedStyleFineTuningEvent created:
                    return Process(style, created);

                case CreatedStyleGlobalSettingEvent created:
                    return Process(style, created);

                case CreatedStyleCustomCheckEvent created:
                    return Process(style, created);

                case DeletedStyleChoiceEvent deleted:
                    return Process(style, deleted);

                case DeletedStyleOptionEvent deleted:
                    return Process(style, deleted);

                case DeletedStyleCustomOptionEvent deleted:
                    return Process(style, deleted);

                case DeletedStyleFineTuningEvent deleted:
                    return Process(style, deleted);

                case DeletedStyleGlobalSettingEvent deleted:
                    return Process(style, deleted);

                case DeletedStyleCustomCheckEvent deleted:
                    return Process(style, deleted);

                case UpdatedStyleChoiceEvent updated:
                    return Process(style, updated);

                case UpdatedStyleOptionEvent updated:
                    return Process(style, updated);

                case UpdatedStyleCustomOptionEvent updated:
                    return Process(style, updated);

                case UpdatedStyleFineTuningEvent updated:
                    return Process(style, updated);

                case UpdatedStyleGlobalSettingEvent updated:
                    return Process(style, updated);

                case UpdatedStyleCustomCheckEvent updated:
                    return Process(style, updated);
            }
            // Event types not listed above fall through to here, and the incoming definition is
            // returned as a Right.
            return style;
        }

        /// <summary>
        /// Builds a fresh definition from the event's style alone, copying its eleven values and
        /// ignoring any existing definition.
        /// </summary>
        private static StyleDefinition Process(CreatedStyleEvent style)
        {
            return new StyleDefinition(style.Style.Id, style.Style.ParentStyle, style.Style.ParentStyleId, style.Style.Description, style.Style.Rules, style.Style.GlobalSettings, style.Style.CustomChecks, style.Style.IsBuiltInStyle, style.Style.BrandingImage, style.Style.PoweredByImage, style.Style.IsProprietaryBranding);
        }

        /// <summary>
        /// A Left from StyleCombiner.Combine passes through untouched, and a Right value is
        /// rewrapped as this method's result type.
        /// </summary>
        private static Either<Failure, StyleDefinition> Process(CreatedStyleEvent evt, StyleDefinition style)
        {
            return StyleCombiner.Combine(Combiners, style, evt.Style, evt.Style.Id)
                .Bind<StyleDefinition>(combinedStyle => combinedStyle);
        }

        /// <summary>
        /// Every Option on the event is unwrapped with MatchUnsafe, and None becomes null, so With
        /// receives null for each field the event leaves unset. The bool fields are widened to
        /// bool? so that None can become null. The parent style is cast back to an Option to match
        /// the parameter's type.
        /// </summary>
        internal static StyleDefinition Process(this StyleDefinition style, UpdatedStyleEvent evt)
        {
            return style.With(
                getId: evt.NewId.MatchUnsafe(x => x, () => null),
                parentStyle: (Option<StyleChecksum>)evt.ParentStyle.MatchUnsafe(x => x, () => null),
                description: evt.Description.MatchUnsafe(x => x, () => null),
                isBuiltInStyle: evt.IsBuiltInStyle.MatchUnsafe<bool?>(x => x, () => null),
                brandingImage: evt.BrandingImage.MatchUnsafe(x => x, () => null),
                poweredByImage: evt.PoweredByImage.MatchUnsafe(x => x, () => null),
                isProprietaryBranding: evt.IsProprietaryBranding.MatchUnsafe<bool?>(x => x, () => null));
        }

        /// <summary>
        /// Keeps the current name and takes the edition from the event, and description is passed
        /// as null. For example, a style named House that receives a published event carrying
        /// edition E gets the id (House, E).
        /// </summary>
        internal static StyleDefinition Process(this StyleDefinition style, PublishedStyleEvent evt)
        {
            return style.With(getId: new StyleId(style.Id.Name, evt.Edition), description: null);
        }

        /// <summary>
        /// The create overloads call the add-or-update methods without a comparer, so matching
        /// against existing entries uses each method's default.
        /// </summary>
        internal static StyleDefinition Process(this StyleDefinition style, CreatedStyleChoiceEvent evt)
        {
            return style.AddOrUpdateChoice(evt.CheckId, evt.Choice);
        }

        internal static StyleDefinition Process(this StyleDefinition style, CreatedStyleOptionEvent evt)
        {
            return style.AddOrUpdateOption(evt.CheckId, evt.Option);
        }

        internal static StyleDefinition Process(this StyleDefinition style, CreatedStyleCustomOptionEvent evt)
        {
            return style.AddOrUpdateCustomOption(evt.CheckId, evt.CustomOption);
        }

        internal static StyleDefinition Process(this StyleDefinition style, CreatedStyleFineTuningEvent evt)
        {
            return style.AddOrUpdateFineTuning(evt.CheckId, evt.FineTuning);
        }

        internal static StyleDefinition Process(this StyleDefinition style, CreatedStyleGlobalSettingEvent evt)
        {
            // Global settings and custom checks are keyed by the item alone, with no CheckId.
            return style.AddOrUpdateGlobalSetting(evt.GlobalSetting);
        }

        internal static StyleDefinition Process(this StyleDefinition style, CreatedStyleCustomCheckEvent evt)
        {
            return style.AddOrUpdateCustomCheck(evt.CustomCheck);
        }

        /// <summary>
        /// Each delete overload passes the event's CheckId, where there is one, and its item to the
        /// matching Remove method on the definition.
        /// </summary>
        internal static StyleDefinition Process(this StyleDefinition style, DeletedStyleChoiceEvent evt)
        {
            return style.RemoveChoice(evt.CheckId, evt.Choice);
        }

        internal static StyleDefinition Process(this StyleDefinition style, DeletedStyleOptionEvent evt)
        {
            return style.RemoveOption(evt.CheckId, evt.Option);
        }

        internal static StyleDefinition Process(this StyleDefinition style, DeletedStyleCustomOptionEvent evt)
        {
            return style.RemoveCustomOption(evt.CheckId, evt.CustomOption);
        }

        internal static StyleDefinition Process(this StyleDefinition style, DeletedStyleFineTuningEvent evt)
        {
            return style.RemoveFineTuning(evt.CheckId, evt.FineTuning);
        }

        internal static StyleDefinition Process(this StyleDefinition style, DeletedStyleGlobalSettingEvent evt)
        {
            return style.RemoveGlobalSetting(evt.GlobalSetting);
        }

        internal static StyleDefinition Process(this StyleDefinition style, DeletedStyleCustomCheckEvent evt)
        {
            return style.RemoveCustomCheck(evt.CustomCheck);
        }

        /// <summary>
        /// The update overloads differ from the create overloads only in passing a UniqueIdComparer
        /// for the item type, so an existing entry is matched by that comparer instead of the
        /// method's default.
        /// </summary>
        internal static StyleDefinition Process(this StyleDefinition style, UpdatedStyleChoiceEvent evt)
        {
            return style.AddOrUpdateChoice(evt.CheckId, evt.Choice, new UniqueIdComparer<StyleChoice>());
        }

        internal static StyleDefinition Process(this StyleDefinition style, UpdatedStyleOptionEvent evt)
        {
            return style.AddOrUpdateOption(evt.CheckId, evt.Option, new UniqueIdComparer<StyleOption>());
        }

        internal static StyleDefinition Process(this StyleDefinition style, UpdatedStyleCustomOptionEvent evt)
        {
            return style.AddOrUpdateCustomOption(evt.CheckId, evt.CustomOption, new UniqueIdComparer<StyleCustomOption>());
        }

        internal static StyleDefinition Process(this StyleDefinition style, UpdatedStyleFineTuningEvent evt)
        {
            return style.AddOrUpdateFineTuning(evt.CheckId, evt.FineTuning, new UniqueIdComparer<StyleFineTuning>());
        }

        internal static StyleDefinition Process(this StyleDefinition style, UpdatedStyleGlobalSettingEvent evt)
        {
            return style.AddOrUpdateGlobalSetting(evt.GlobalSetting, new UniqueIdComparer<StyleGlobalSetting>());
        }

        internal static StyleDefinition Process(this StyleDefinition style, UpdatedStyleCustomCheckEvent evt)
        {
            return style.AddOrUpdateCustomCheck(evt.CustomCheck, new UniqueIdComparer<StyleCustomCheck>());
        }

        #endregion Private Methods

        #region Delegates

        /// <summary>
        /// Matches the public Process signature, so Process can be passed wherever a
        /// StyleEventProcessor is expected.
        /// </summary>
        public delegate Either<Failure, StyleDefinition> StyleEventProcessor(StyleEvent evt, Option<StyleDefinition> style);

        #endregion Delegates
    }
}
