/*
 * Turns an editor choice about what to skip into a stored global setting on a style. It returns
 * the refreshed style state together with the setting that was written. The two public methods
 * first resolve a check option type, then build the value to store: an on/off value for a named
 * option, or a style list for the section-exclusion key. Both then go through
 * UpdateSettingEitherStyleReturnState, which loads the style through the reader/writer service,
 * runs the preparer and sends a create or update command. Every step returns Either, so a failure
 * at any point skips the remaining steps and becomes the result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using LanguageExt;
using static LanguageExt.Prelude;
using static TorvoTor.TraceUtilities;
namespace TorvoTor.PerfectIt.StyleSheetEditor.Services
{
    public class SectionsToSkipService
    {
        private static LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(SectionsToSkipService));
        private readonly IStyleReaderWriterService service;
        /// <summary>
        /// The preparer runs on each loaded style before its settings are read. When none is given,
        /// the constructor substitutes the presenter's default preparer.
        /// </summary>
        private readonly Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> preparer;

        // A setting is stored as its on/off choice's key ("1", "0"), the value StyleGlobalSettingExtensions reads.
        private readonly Dictionary<bool, StyleGlobalSettingValue> globalSettingsFootnotesAndSections =
            new Dictionary<bool, StyleGlobalSettingValue>()
            {
                {true, new StyleGlobalSettingValue(CheckPreferenceTypes.OnOffStylePreferences.FromValue("On").Key.Value.ToString())},
                {false, new StyleGlobalSettingValue(CheckPreferenceTypes.OnOffStylePreferences.FromValue("Off").Key.Value.ToString())}
            };
        
        public SectionsToSkipService(IStyleReaderWriterService service,
            Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> preparer = null)
        {
            tracer.TraceEnter(nameof(SectionsToSkipService), new System.Tuple<string, string>[]{}, new [] { "service" ,  "preparer" }, service, preparer);
            var sw = Stopwatch.GetTimestamp();
            // The try only lets the exit trace record an exception before it is rethrown. It does
            // not turn exceptions into failures.
            try
            {
                this.service = service;
                this.preparer = preparer ?? StyleSheetEditorPresenterUtilities.DefaultStylePreparer;
            }
            catch (Exception ex)
            {
                tracer.TraceLeave(nameof(SectionsToSkipService), new System.Tuple<string, string>[]{}, sw, Stopwatch.GetTimestamp(), new []{"ex"}, ex);
                throw;
            }
            tracer.TraceLeave(nameof(SectionsToSkipService), new System.Tuple<string, string>[]{}, sw, Stopwatch.GetTimestamp());
        }

        public Either<Failure, (CustomStyleReturnState newStyleState, StyleGlobalSetting newSettingState)> UpdateSectionToSkip(
            StyleId styleId, string settingOptionType, bool settingPreference)
        {
            tracer.TraceEnter(nameof(UpdateSectionToSkip), new System.Tuple<string, string>[]{}, new [] { "styleId" ,  "settingOptionType" ,  "settingPreference" }, styleId, settingOptionType, settingPreference);
            var sw = Stopwatch.GetTimestamp();
            Either<Failure, (CustomStyleReturnState newStyleState, StyleGlobalSetting newSettingState)> res;
            try
            {
                // FromValue throws for an unknown option name. Try with ToEither turns that into a
                // Left Failure, so the rest of the chain is skipped and nothing is written.
                res =
                    Try(() =>
                            CheckOptionTypes.GlobalSettingsStyleOptions.FromValue(settingOptionType))
                        .ToEither(Failure.New)
                    .Bind(m => UpdateSectionToSkipOnOffPreference(m, settingPreference))
                    .Bind(m => UpdateSettingEitherStyleReturnState(styleId, m.optionType, m.styleGlobalSettingValue));
            }
            catch (Exception ex)
            {
                tracer.TraceLeave(nameof(UpdateSectionToSkip), new System.Tuple<string, string>[]{}, sw, Stopwatch.GetTimestamp(), new []{"ex"}, ex);
                throw;
            }
            tracer.TraceLeave(nameof(UpdateSectionToSkip), new System.Tuple<string, string>[]{}, sw, Stopwatch.GetTimestamp(), new string[]{null}, res);
            return res;
        }

        public Either<Failure, (CustomStyleReturnState newStyleState, StyleGlobalSetting newSettingState)>
            UpdateStylesToSkip(StyleId styleId, string styles)
        {
            tracer.TraceEnter(nameof(UpdateStylesToSkip), new System.Tuple<string, string>[]{}, new [] { "styleId" ,  "styles" }, styleId, styles);
            var sw = Stopwatch.GetTimestamp();
            Either<Failure, (CustomStyleReturnState newStyleState, StyleGlobalSetting newSettingState)> res;
            try
            {
                // The option here is always the section-exclusion key, so only the style list
                // varies between calls.
                res =
                    Try(() =>
                            CheckOptionTypes.GlobalSettingsStyleOptions.FromKey(
                                GlobalSettingsKeys.SectionToExclude))
                        .ToEither(Failure.New)
                    .Bind(m => UpdateSectionToSkipStylesToSkip(m, styles))
                    .Bind(m => UpdateSettingEitherStyleReturnState(styleId, m.optionType, m.styleGlobalSettingValue));
            }
            catch (Exception ex)
            {
                tracer.TraceLeave(nameof(UpdateStylesToSkip), new System.Tuple<string, string>[]{}, sw, Stopwatch.GetTimestamp(), new []{"ex"}, ex);
                throw;
            }
            tracer.TraceLeave(nameof(UpdateStylesToSkip), new System.Tuple<string, string>[]{}, sw, Stopwatch.GetTimestamp(), new string[]{null}, res);
            return res;
        }

        /// <summary>
        /// For the footnotes and no-proofing options, the preference is inverted before it is
        /// stored, and every other option stores it as given. For example, preference true with
        /// CheckFootnotes looks up the false entry and stores the "Off" value, while true with any
        /// other option stores "On". This method never returns a Failure.
        /// </summary>
        Either<Failure, (CheckOptionType optionType, StyleGlobalSettingValue styleGlobalSettingValue)> 
            UpdateSectionToSkipOnOffPreference(CheckOptionType optionType, bool preference) =>
                optionType != CheckOptionTypes
                    .GlobalSettingsStyleOptions[
                        GlobalSettingsKeys.CheckFootnotes.Value] && optionType != CheckOptionTypes
                        .GlobalSettingsStyleOptions[GlobalSettingsKeys.CheckSectionsWithNoProofing.Value]
                    ? ((CheckOptionType optionType, StyleGlobalSettingValue styleGlobalSettingValue)) (optionType,
                        globalSettingsFootnotesAndSections[preference])
                    : ((CheckOptionType optionType, StyleGlobalSettingValue styleGlobalSettingValue))(optionType,
                        globalSettingsFootnotesAndSections[!preference]);
        
        /// <summary>
        /// Null, empty or whitespace-only input is stored as an empty value. Any other text is
        /// stored unchanged, without trimming or splitting.
        /// </summary>
        Either<Failure, (CheckOptionType optionType, StyleGlobalSettingValue styleGlobalSettingValue)> UpdateSectionToSkipStylesToSkip(CheckOptionType optionType, string styles) =>
            string.IsNullOrWhiteSpace(styles)
                ? ((CheckOptionType optionType, StyleGlobalSettingValue styleGlobalSettingValue))(optionType, new StyleGlobalSettingValue(""))
                : ((CheckOptionType optionType, StyleGlobalSettingValue styleGlobalSettingValue))(optionType, new StyleGlobalSettingValue(styles));
        
        Either<Failure, (CustomStyleReturnState newStyleState, StyleGlobalSetting newSettingState)> UpdateSettingEitherStyleReturnState(StyleId styleId, CheckOptionType optionType, StyleGlobalSettingValue settingValue)
        {
            // The style is read from the service on every call, so the edit is applied to the copy
            // the service returns rather than to one held by this class.
            return service.GetStyleAsEither(styleId)
                .Bind(preparer)
                .Bind(state =>
                {
                    var style = state.GetStyle();
                    // An existing setting is copied with only its Value replaced. A missing one is
                    // created with empty instructions and annotations, a false flag and a new
                    // unique id.
                    var setting = style.GlobalSettings.Find(n => n.Key == optionType.Key)
                        .Match(existing => existing.With(Value: settingValue), () => StyleGlobalSetting.New(optionType.Key, settingValue, StyleInstructions.Empty, StyleAnnotations.Empty, false, StyleUniqueId.New()));
                    // This uses the same key test as the lookup above, so an update command is
                    // sent exactly when a setting was found and copied, and a create command
                    // otherwise.
                    var command = style.GlobalSettings.Exists(n => n.Key == optionType.Key)
                        ? StyleCommandCon.UpdateStyleGlobalSettingCommand(style.Id, setting)
                        : StyleCommandCon.CreateStyleGlobalSettingCommand(style.Id, setting);
                    // The state is refreshed with the updated style only after the service accepts
                    // the command. The returned setting is the one that was sent in the command.
                    return service.ProcessCommand(command)
                        .Map(updated => (state.RefreshStyle(updated), setting));
                });
        }
    }
}
