/*
 * Reads and updates the style options of the Cleanup check through an IStyleService, returning
 * each result as an Either whose left side is a Failure. Both Update overloads run the same chain:
 * find the option by key in the style's Cleanup rules, build an update command carrying the new
 * preference key, and only process that command when its option differs from the current one. The
 * bool overload uses the on/off preferences and the int overload uses the highlight preferences.
 * Every public member writes trace entry and leave records with start and end timestamps, and logs
 * then rethrows any exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using LanguageExt;

namespace PerfectIt.Presenters
{

    /// <summary>
    /// Handles the Cleanup Clauses check
    /// </summary>
    public class CleanupPresenter
    {
        /// <summary>
        /// Static, so one logger is shared by all instances.
        /// </summary>
        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(CleanupPresenter));

        private readonly IStyleService styleService;
        private readonly StyleId styleId;

        /// <summary>
        /// Holds exactly two entries, one for true and one for false, so the lookup in
        /// ApplyValue(bool) finds a preference for any input.
        /// </summary>
        private Dictionary<bool, CheckPreferenceType> valueOptions;

        /// <summary>
        /// Constructs a new instance of the <see cref="CleanupPresenter" /> class.
        /// </summary>
        /// <param name="styleService">Style service used to get or set the parameters of the check.</param>
        /// <param name="styleId">The style to get and put the check parameters from.</param>
        public CleanupPresenter(IStyleService styleService, StyleId styleId)
        {
            Logger.TraceEnter(ResourceStrings.GetString(384333195), null, new[] { nameof(styleService), nameof(styleId) }, new object[] { styleService, styleId });
            // The raw timestamp is passed to TraceLeave with a second timestamp so the elapsed
            // time can be derived.
            var stopwatch = Stopwatch.GetTimestamp();

            // Built once per instance, before the try block; only ApplyValue(bool) reads it.
            valueOptions = new Dictionary<bool, CheckPreferenceType>() {

                { true, CheckPreferenceTypeExtensions.FromValue(CheckPreferenceTypes.OnOffStylePreferences, "OnOff_On") },
                { false, CheckPreferenceTypeExtensions.FromValue(CheckPreferenceTypes.OnOffStylePreferences, "OnOff_Off") },
            };

            try
            {
                this.styleService = styleService;
                this.styleId = styleId;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(ResourceStrings.GetString(384333195), null, stopwatch, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { ex });
                // A bare throw keeps the original stack trace after the failure has been logged.
                throw;
            }

            Logger.TraceLeave(ResourceStrings.GetString(384333195), null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Updates a style for the CleanupClauses check
        /// </summary>
        /// <param name="optionType">The check option of to update.</param>
        /// <param name="value">An check that determines if the check will be applied.</param>
        public Either<Failure, StyleOption> Update(CheckOptionType optionType, bool value)
        {
            Logger.TraceEnter(ResourceStrings.GetString(384333302), null, new[] { nameof(optionType), nameof(value) }, new object[] { optionType, value });
            var stopwatch = Stopwatch.GetTimestamp();

            Either<Failure, StyleOption> updateStyle;
            try
            {
                var getStyleOption = GetStyleOption(optionType);
                // A Left from GetStyleOption stops the chain before any command is built. When the
                // command's option compares equal to the current option (for example, true
                // requested and the option already holds the "On" value), the current option is
                // returned and ProcessCommand is never called.
                updateStyle = getStyleOption.Bind(x =>
                    ApplyValue(x, value).Bind(command =>
                        !Equals(command.Option, x) ? SetValue(command) : x));
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(ResourceStrings.GetString(384333302), null, stopwatch, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { ex });
                throw;
            }

            // A failure held in the Either is returned and traced as a normal result; only thrown
            // exceptions reach the catch.
            Logger.TraceLeave(ResourceStrings.GetString(384333302), null, stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { updateStyle });
            return updateStyle;
        }

        /// <summary>
        /// Updates a style for the CleanupClauses check
        /// </summary>
        /// <param name="optionType">The check option of to update.</param>
        /// <param name="value">The key of the highlight preference to apply.</param>
        public Either<Failure, StyleOption> Update(CheckOptionType optionType, int value)
        {
            Logger.TraceEnter(ResourceStrings.GetString(384333103), null, new[] { nameof(optionType), nameof(value) }, new object[] { optionType, value });
            var stopwatch = Stopwatch.GetTimestamp();

            Either<Failure, StyleOption> updateStyle;
            try
            {
                var getStyleOption = GetStyleOption(optionType);
                // Same chain as the bool overload, but the integer is the key of a highlight
                // preference.
                updateStyle = getStyleOption.Bind(x =>
                    ApplyValue(x, value).Bind(command =>
                        !Equals(command.Option, x) ? SetValue(command) : x));
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(ResourceStrings.GetString(384333103), null, stopwatch, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { ex });
                throw;
            }

            Logger.TraceLeave(ResourceStrings.GetString(384333103), null, stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { updateStyle });
            return updateStyle;
        }

        private Either<Failure, StyleOption> GetStyleOption(CheckOptionType type)
        {
            // Both a missing rule set for the style and a missing option with this key end up as
            // None, which ToEither turns into the same Failure that names the option type.
            return styleService.GetStyleRulesForCheck(styleId, CheckTypes.Cleanup)
                .Bind(rules => rules.Options.Find(x => x.Key == type.Key))
                .ToEither(new Failure($"No style found for Cleanup check and '{type.Value}"));
        }

        private Either<Failure, UpdateStyleOptionCommand> ApplyValue(StyleOption option, bool value)
        {
            // Comment, notes and unique id are copied from the existing option, so the new
            // preference key is the only value the command changes.
            return styleService.NewUpdateStyleOptionCommand(styleId, CheckTypes.Cleanup.Id, option.Key, valueOptions[value].Value.Key, option.Comment, option.Notes, option.UniqueId);
        }

        private Either<Failure, UpdateStyleOptionCommand> ApplyValue(StyleOption option, int value)
        {
            // The integer is wrapped with CheckPreferenceTypeKey.New and resolved against the
            // highlight preferences before its key is placed in the command.
            return styleService.NewUpdateStyleOptionCommand(styleId, CheckTypes.Cleanup.Id, option.Key, CheckPreferenceTypeExtensions.FromKey(CheckPreferenceTypes.HighlightStylePreferences, CheckPreferenceTypeKey.New(value)).Value.Key, option.Comment, option.Notes, option.UniqueId);
        }

        private Either<Failure, StyleOption> SetValue(UpdateStyleOptionCommand command)
        {
            var update = command;

            // Map discards whatever ProcessCommand returns on success and yields the command's
            // option instead, while a Left from ProcessCommand passes through unchanged.
            return styleService.ProcessCommand(update).Map(x => update.Option);
        }

    }

}
