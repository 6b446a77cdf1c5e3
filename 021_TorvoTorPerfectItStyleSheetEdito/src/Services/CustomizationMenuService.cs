/*
 * Adds user customizations to a style: always-prefer and never-find choices, and changes to a
 * check's option or custom option preference picked from menu text. Each public method loads the
 * style for the current id through the reader-writer service, passes it through the injected
 * preparer, then sends one or more style commands and refreshes the returned state from each
 * result. Failures travel as Left values through the Either chain, and the Try wrapper turns any
 * exception thrown along the way into a Failure. The style id is the only field that changes,
 * through SetStyle, and later calls use the new id. Menu text is read by matching bracketed values
 * against the check type's option and preference values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Services
{
    public partial class CustomizationMenuService 
    {
        /// <summary>
        /// Loads styles and applies the style commands built here.
        /// </summary>
        private readonly IStyleReaderWriterService _service;
        /// <summary>
        /// Turns the loaded style definition into the state every command works on; a Left here
        /// stops the pipeline before any command is sent.
        /// </summary>
        private readonly Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> _preparer;
        /// <summary>
        /// Not readonly: SetStyle replaces it, so each call works on whichever style was set last.
        /// </summary>
        private StyleId _styleId;
        
        public CustomizationMenuService(IStyleReaderWriterService service, StyleId styleId, Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> preparer)
        {
            _service = service;
            _styleId = styleId;
            _preparer = preparer;
        }

      
        /// <summary>
        /// Try catches exceptions thrown anywhere in the pipeline and returns them as a Failure
        /// instead of letting them escape.
        /// </summary>
        public Either<Failure, CustomStyleReturnState> AddAlwaysPreferChoice(CheckId checkId, SearchTerm searchTerm, ReplaceTerm replaceTerm)
        {
            return Try(() => CreateChoice(_service, _preparer, _styleId, checkId, searchTerm, replaceTerm))
                .IfFail(e => Failure.New(e));
        }

        private static Either<Failure, CustomStyleReturnState> CreateChoice(
            IStyleReaderWriterService service,
            Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> preparer,
            StyleId styleId,
            CheckId checkId,
            SearchTerm searchTerm,
            ReplaceTerm replaceTerm)
        {
            return service.GetStyleAsEither(styleId)
                .Bind(preparer)
                .Bind(state =>
                {
                    // The choice carries one search term and one replacement, with a fresh unique
                    // id so each added choice is distinct.
                    var choice = StyleChoice.Empty.With(
                        SearchTerms: List(searchTerm), ReplaceTerms: List(replaceTerm),
                        UniqueId: StyleUniqueId.New());
                    return Add(service, checkId, state, StyleChoiceGroup.Empty, choice);
                });
        }
        /// <summary>
        /// Adds a choice that ignores the search term, so matches of it are not reported.
        /// </summary>
        public Either<Failure, CustomStyleReturnState> AddNeverFindChoice(CheckId checkId, SearchTerm searchTerm)
        {
            return Try(() => CreateNeverFindChoice(_service, _preparer, _styleId, checkId, searchTerm))
                .IfFail(e => Failure.New(e));
        }
        private static Either<Failure, CustomStyleReturnState> CreateNeverFindChoice(
            IStyleReaderWriterService service,
            Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> preparer,
            StyleId styleId,
            CheckId checkId,
            SearchTerm searchTerm)
        {
            return service.GetStyleAsEither(styleId)
                .Bind(preparer)
                .Bind(state =>
                {
                    // Ignore is set and no replace term is given, unlike the always-prefer choice.
                    var choice = StyleChoice.Empty.With(
                        SearchTerms: List(searchTerm), Ignore: true, UniqueId: StyleUniqueId.New());
                    return Add(service, checkId, state, StyleChoiceGroup.Empty, choice);
                });
        }

     public Either<Failure, CustomStyleReturnState> ModifyAlwaysPreferSetting(CheckId checkId, string preferredPreference)
        {
            return Try(() => CreatePreferredChoice(_service, _preparer, _styleId, checkId, preferredPreference))
                .IfFail(e => Failure.New(e));
        }

        private static Either<Failure, CustomStyleReturnState> CreatePreferredChoice(
            IStyleReaderWriterService service,
            Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> preparer,
            StyleId styleId,
            CheckId checkId,
            string preferredPreference)
        {
            return service.GetStyleAsEither(styleId)
                .Bind(preparer)
                .Bind(state =>
                {
                    // A state that is an ExistingCustomStyle is returned as it is, so no option
                    // command is sent for it.
                    if (state is ExistingCustomStyle)
                    {
                        return state;
                    }

                    var style = state.GetStyle();
                    // An unknown check id falls back to an empty check type, leaving no options to
                    // apply.
                    var checkOptions = CheckTypes.GetById(checkId).IfNone(CheckType.Empty).Options;
                    // The style's current options for this check decide later whether each option
                    // is updated or created; a check with no rule gives an empty list, so every
                    // option is created.
                    var options = style.Rules.Find(checkId).Match(r => r.Options, () => Lst<StyleOption>.Empty);
                    var preference = string.Empty;
                    // For these two checks the menu text names both an option and a preference, so
                    // only the option named in brackets is kept; for others the whole text is the
                    // preference.
                    if (checkId == CheckTypes.CompoundWords.Id || checkId == CheckTypes.NumCharacters.Id)
                    {
                        var optionPreference = ExtractOptionPreference(checkId, preferredPreference);
                        // If no option was named, the key is empty, the filter leaves nothing, and
                        // First in FromValue throws; Try turns that into a Failure.
                        checkOptions = checkOptions.Filter(o => o.Value.ToLower() == optionPreference.Item1);
                        preference = optionPreference.Item2;
                    }
                    else
                    {
                        preference = preferredPreference;
                    }

                    // Resolved once and applied to every remaining check option.
                    var preferenceType = FromValue(checkOptions, preference);

                    return AddCustomOption(service, style.Id, checkId, state, checkOptions, options, preferenceType);
                });
        }

        /// <summary>
        /// Applies the same preference to each check option in turn, threading the refreshed state
        /// from one command to the next.
        /// </summary>
        private static Either<Failure, CustomStyleReturnState> AddCustomOption(
            IStyleReaderWriterService service,
            StyleId styleId,
            CheckId checkId,
            CustomStyleReturnState state,
            Lst<CheckOptionType> checkOptions,
            Lst<StyleOption> options,
            CheckPreferenceType preferenceType)
        {
            // The fold starts from the unchanged state and stops once the accumulated result is a
            // failure, so no later command is sent after one fails.
            return checkOptions
                .FoldUntil(Right<Failure, CustomStyleReturnState>(state), (either, type) => 
                    ApplyOption(service, styleId, checkId, state, options, preferenceType, either, type), 
                    predstate: either => either.IsLeft);
        }

        /// <summary>
        /// Only the first option's preferences are searched, compared case-insensitively and
        /// ignoring surrounding spaces. Single throws when no preference or more than one matches.
        /// </summary>
        private static CheckPreferenceType FromValue(IEnumerable<CheckOptionType> checkOptions, string value)
        {
            return checkOptions.First().Preferences
                .Single(p => p.Value.Value.ToLower().Trim() == value.ToLower().Trim());
        }

    /// <summary>
    /// Changes the preferred value of a custom option whose key is taken from bracketed menu text.
    /// </summary>
    public Either<Failure, CustomStyleReturnState> ModifyAlwaysPreferPrefix(CheckId checkId, string preferredPreference)
        {
            return Try(() => CreatePreferredPrefixChoice(_service, _preparer, _styleId, checkId, preferredPreference))
                .IfFail(e => Failure.New(e));
        }

        private static Either<Failure, CustomStyleReturnState> CreatePreferredPrefixChoice(
            IStyleReaderWriterService service,
            Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> preparer,
            StyleId styleId,
            CheckId checkId,
            string preferredPreference)
        {
            return service.GetStyleAsEither(styleId)
                .Bind(preparer)
                .Bind(state =>
                {
                    // As with option changes, an ExistingCustomStyle state is passed back without
                    // sending a command.
                    if (state is ExistingCustomStyle)
                    {
                        return state;
                    }

                    var style = state.GetStyle();
                    // Item1 is the custom option key in the form "[key..." and Item2 the
                    // preference named in the text.
                    var preference = ExtractKeyPreference(checkId, preferredPreference);

                    // The custom option is found by prefix comparison rather than exact key; a
                    // missing one becomes a NotFound failure. The found option gets the rebuilt
                    // key and the preference's key as its value before it is saved.
                    return StyleDefinition.customOptions(checkId).Get(style)
                        .Find(s => PrefixHelper.IsPrefixValuesSame(s.Key.Value, preference.Item1))
                        .ToEither(Failure.New($"Unknown custom option {preference.Item1}", FailureType.NotFound))
                        .Bind(option => option.With(StyleCustomOptionKey.New(preference.Item1), preference.Item2.Value.Key)
                            .Apply(custom => SaveCustomOption(service, state, style.Id, checkId, custom)));
                });
        }

        /// <summary>
        /// Sends the create-choice command for the style id held in the state and refreshes the
        /// state from the service's result.
        /// </summary>
        private static Either<Failure, CustomStyleReturnState> Add(
            IStyleReaderWriterService service,
            CheckId checkId,
            CustomStyleReturnState state,
            StyleChoiceGroup group,
            StyleChoice choice)
        {
            // A group of StyleChoiceGroup.Empty is passed by both choice-adding methods.
            return service.ProcessCommand(StyleCommandCon.CreateStyleChoiceCommand(state.GetStyleId(), checkId, group, choice))
                .Map(state.RefreshStyle);
        }

        /// <summary>
        /// One fold step: the command is sent only if the state so far is a success, and the state
        /// is refreshed from its result.
        /// </summary>
        private static Either<Failure, CustomStyleReturnState> ApplyOption(
            IStyleReaderWriterService service,
            StyleId styleId,
            CheckId checkId,
            CustomStyleReturnState state,
            Lst<StyleOption> options,
            CheckPreferenceType preferenceType,
            Either<Failure, CustomStyleReturnState> either,
            CheckOptionType type)
        {
            // The style's option for this type is updated to the preference, or created when the
            // style has none yet.
            var command = options.Find(o => o.Key == type.Key).Match(
                option => StyleCommandCon.UpdateStyleOptionCommand(styleId, checkId, option.With(Value: preferenceType.Value.Key)),
                () => StyleCommandCon.CreateStyleOptionCommand(styleId, checkId, StyleOption.New(type.Key, preferenceType.Value.Key,
                    ExceptTerms.Empty, StyleInstructions.Empty, StyleAnnotations.Empty, false, DetailedExplanation.Empty, StyleUniqueId.New())));
            // Bind skips the command when an earlier step has already failed.
            return either.Bind(current => service.ProcessCommand(command).Map(current.RefreshStyle));
        }

        /// <summary>
        /// Sends the update for one custom option and refreshes the state from the result.
        /// </summary>
        private static Either<Failure, CustomStyleReturnState> SaveCustomOption(
            IStyleReaderWriterService service,
            CustomStyleReturnState state,
            StyleId styleId,
            CheckId checkId,
            StyleCustomOption customOption)
        {
            return service.ProcessCommand(StyleCommandCon.UpdateStyleCustomOptionCommand(styleId, checkId, customOption))
                .Map(state.RefreshStyle);
        }

        /// <summary>
        /// Changes only the id used by later calls; nothing is reloaded here.
        /// </summary>
        public void SetStyle(StyleId styleId)
        {
            _styleId = styleId;
        }

        /// <summary>
        /// Returns the custom option key built from the first bracketed token in the text and the
        /// preference type named in brackets.
        /// </summary>
        public static (string, CheckPreferenceType) ExtractKeyPreference(CheckId checkId, string preferredPreference)
        {
            var preferences = CheckTypes.GetById(checkId).IfNone(CheckType.Empty).Options.First().Preferences;

            // \S+ stops at whitespace, so only a bracketed token with no spaces gives a key; with
            // no match Value is empty and the key becomes "[...".
            var preferenceMatch = Regex.Match(preferredPreference, @"\[\S+\]");
            // For example, "use [pre...] here" matches "[pre...]" and the key becomes "pre",
            // giving "[pre..." in the next line.
            var preferenceKey = preferenceMatch.Value.Replace("[", string.Empty).Replace("]", string.Empty).Replace("...", string.Empty).Trim();
            var preferenceId = "[" + preferenceKey + "...";
            // Each preference value is placed in the bracket pattern, so the preference named in
            // brackets in the menu text is taken; the text is lower-cased to match the values.
            var preference = GetPreference(@"\[{0}\]", preferences, preferredPreference.ToLower());
            return (preferenceId, CheckPreferenceTypeExtensions.FromValue(preferences, preference));
        }

        /// <summary>
        /// Returns the lower-cased option value found in brackets in the text and the preference
        /// found for it, or two empty strings when no option value appears in brackets.
        /// </summary>
        public static (string, string ) ExtractOptionPreference(CheckId checkId, string text)
        {
            var preferenceKey = String.Empty;
            var preference = String.Empty;
            var optionTypes = CheckTypes.GetById(checkId).IfNone(CheckType.Empty).Options;
            var e = @"\[{0}\]";
            var p = @"\[{0}\]";
            // Compound words swap in a pattern with no {0} slot; String.Format leaves it
            // unchanged, so any bracketed text matches and the first preference of the option is
            // taken.
            if(checkId == CheckTypes.CompoundWords.Id)
            {
                e = @"\[(.*?)\]";
            }
            // Options are tried in the check type's order and the first one found in brackets
            // wins.
            foreach (var type in optionTypes)
            {
                var option = type.Value.ToLower();
                var optionPreference = text.ToLower();
                // The option value goes into the regex unescaped, so characters with regex meaning
                // in it act as pattern syntax.
                if (Regex.IsMatch(optionPreference, String.Format(p, option)))
                {
                    preferenceKey = option;
                    preference = GetPreference(e, type.Preferences, optionPreference);
                    break;
                }
            }

            return (preferenceKey, preference);
        }

        /// <summary>
        /// Returns the first lower-cased preference value that, placed in the expression, matches
        /// the text, or an empty string when none does.
        /// </summary>
        private static string GetPreference(string expression, Lst<CheckPreferenceType> preferences, string preferredPreference)
        {
            var preference = string.Empty;
            foreach (var p in preferences)
            {
                var pref = p.Value.Value.ToLower();
                // Like the option values, preference values are placed into the pattern unescaped;
                // the text passed in is already lower-cased by the callers.
                if (Regex.IsMatch(preferredPreference, String.Format(expression, pref)))
                {
                    preference = pref;
                    break;
                }
            }

            return preference;
        }
    }
}
