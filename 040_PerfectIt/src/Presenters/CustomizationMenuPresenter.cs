/*
 * Applies quick customizations to the style whose id the presenter holds: adding an always-prefer
 * replacement choice, adding a never-find choice, or changing an option or prefix preference for a
 * check. Each public method looks the style up through the style service at call time and returns
 * StylesFailure.StyleDoesNotExist when it is absent. Otherwise it hands the style to the
 * customization preparer. A Left from the preparer is passed straight back, and on success only
 * the first tuple item is used, whose Id targets a command that the service builds and processes.
 * The static helpers turn free preference text into option values and preference keys by
 * formatting lowercased values into regex templates.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using LanguageExt;

namespace PerfectIt.Presenters
{
    /// <summary>
    /// Provides the presenter for managing the customization menu.
    /// </summary>
    public class CustomizationMenuPresenter
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(CustomizationMenuPresenter));

        /// <summary>
        /// Not readonly because SetStyle replaces it, so every later public call works on whichever
        /// style was set last.
        /// </summary>
        private StyleId styleId;
        private readonly IStyleCustomizationPreparer styleCustomizationPreparer;
        private readonly IStyleService service;

        /// <summary>Initializes a new instance of the <see cref="CustomizationMenuPresenter"/> class.</summary>
        /// <param name="service">The style service.</param>
        /// <param name="styleId">The style identifier.</param>
        /// <param name="styleCustomizationPreparer">The style customization preparer.</param>
        public CustomizationMenuPresenter(IStyleService service, StyleId styleId, IStyleCustomizationPreparer styleCustomizationPreparer)
        {
            this.service = service;
            this.styleId = styleId;
            this.styleCustomizationPreparer = styleCustomizationPreparer;
        }

        ///<summary>The is used to set always prefer choice menu</summary>
        /// <param name="checkId">the checkid</param>
        /// <param name="textToFind">The text to  find</param>
        /// <param name="textToReplace">The text to replace</param>
        /// <returns>the result style definitation.</returns>
        public Either<Failure, StyleDefinition> AddAlwaysPreferChoice(CheckId checkId, SearchTerm textToFind, ReplaceTerm textToReplace)
        {
            // The try covers the lookup, preparation and command processing, so an exception
            // thrown anywhere in them comes back as a Left Failure instead of propagating.
            try
            {
                // Match runs one of its two lambdas, and each of them assigns result; the default
                // value is only a placeholder for the closure to overwrite.
                var result = default(Either<Failure, StyleDefinition>);
                service
                    .GetStyle(styleId)
                    .Match(
                           style =>
                           {
                               result = CreateStyleChoice(style, checkId, textToFind, textToReplace);
                           },
                           () => { result = StylesFailure.StyleDoesNotExist; });
                return result;
            }
            catch (Exception exc)
            {
                return new Failure(exc);
            }
        }

        /// <summary>
        /// Commands are built against the Id of the prepared style from the preparer's tuple, not
        /// against the style that was looked up; a preparer failure is returned unchanged.
        /// </summary>
        private Either<Failure, StyleDefinition> CreateStyleChoice(StyleDefinition style, CheckId checkId, SearchTerm textToFind, ReplaceTerm textToReplace)
        {
            var preparationResult = styleCustomizationPreparer.Prepare(style);

            var result = default(Either<Failure, StyleDefinition>);

            preparationResult.Match(
                                    tuple =>
                                    {
                                        // The replacement term is passed with all three flags
                                        // false; CreateStyle sends an empty replacement and sets
                                        // the third flag to true, which is what separates a
                                        // never-find choice from this one.
                                        var command = service.NewCreateStyleChoiceCommand(tuple.Item1.Id, checkId, textToFind, textToReplace, StyleComment.Empty, false, false, false, StyleNotes.Empty);
                                        result = service.ProcessCommand(command);
                                    },
                                    id => { result = id; });

            return result;
        }

        /// <summary>
        /// The is used to modify always prefer settings.
        /// </summary>
        /// <param name="checkId">The check id</param>
        /// <param name="preferredPreference">The preferred preference</param>
        /// <returns>the style defintion</returns>
        public Either<Failure, StyleDefinition> ModifyAlwaysPreferSetting(CheckId checkId, string preferredPreference)
        {
            try
            {
                var result = default(Either<Failure, StyleDefinition>);
                service
                    .GetStyle(styleId)
                    .Match(
                           style =>
                           {
                               result = UpdateStyleOptions(style, checkId, preferredPreference);
                           },
                           () => { result = StylesFailure.StyleDoesNotExist; });
                return result;
            }
            catch (Exception exc)
            {
                return new Failure(exc);
            }
        }

        /// <summary>
        /// Sets every option of the check to one preference key and returns the result of the last
        /// command processed.
        /// </summary>
        private Either<Failure, StyleDefinition> UpdateStyleOptions(StyleDefinition style, CheckId checkId, string preferredPreference)
        {
            var preparationResult = styleCustomizationPreparer.Prepare(style);

            var result = default(Either<Failure, StyleDefinition>);

            preparationResult.Match(
                                    tuple =>
                                    {
                                        // An unknown check id falls back to CheckType.Empty, so
                                        // the option list then holds whatever that empty type
                                        // provides.
                                        var checkOptionTypes = CheckTypes.GetById(checkId).IfNone(CheckType.Empty).Options;
                                        // These are the options already stored in the prepared
                                        // style for this check; the list is empty when the style
                                        // has no rule for it.
                                        var styleOptions = tuple.Item1.Rules.Find(checkId).Match(rules => rules.Options, () => Lst<StyleOption>.Empty);
                                        var preference = string.Empty;

                                        // For these two checks the text names both an option and a
                                        // preference. ExtractOptionPreference splits it, the
                                        // options are narrowed to the one whose lowercased Value
                                        // equals the extracted option, and its preference text is
                                        // used. Other checks use the whole text as the preference.
                                        if (checkId == CheckTypes.CompoundWords.Id || checkId == CheckTypes.NumCharacters.Id)
                                        {
                                            var optionPreference = ExtractOptionPreference(checkId, preferredPreference);
                                            checkOptionTypes = checkOptionTypes.Filter(optionType => optionType.Value.ToLower() == optionPreference.Value);
                                            preference = optionPreference.Option;
                                        }
                                        else
                                        {
                                            preference = preferredPreference;
                                        }

                                        // Throws when the filtered list is empty or when no single
                                        // preference matches; the surrounding try turns that into
                                        // a Failure.
                                        var matchedKey = FindMatchedKey(checkOptionTypes, preference);

                                        // One update command per option type, all with the same
                                        // preference key. The loop stops at the first Left and
                                        // returns it; commands processed before the failure are
                                        // not undone here.
                                        foreach (var checkOptionType in checkOptionTypes)
                                        {
                                            // SingleOrDefault throws if two stored options share
                                            // this key; the stored option's UniqueId identifies
                                            // which entry the command updates.
                                            var styleOption = styleOptions.SingleOrDefault(option => option.Key == checkOptionType.Key);
                                            var command = service.NewUpdateStyleOptionCommand(tuple.Item1.Id, checkId, checkOptionType.Key, matchedKey.Value.Key, StyleComment.Empty, StyleNotes.Empty, styleOption.UniqueId);
                                            result = service.ProcessCommand(command);

                                            if (result.IsLeft)
                                            {
                                                break;
                                            }
                                        }
                                    },
                                    id => { result = id; });

            return result;
        }

        /// <summary>
        /// Reads only the first option's preference list, so every option passed in is assumed to
        /// offer the same preferences; both sides are lowercased and trimmed before the exact
        /// comparison.
        /// </summary>
        private static CheckPreferenceType FindMatchedKey(System.Collections.Generic.IEnumerable<CheckOptionType> options, string preferredPreference)
        {
            var checkPreferenceTypes = options.First().Preferences;
            var cleanPreferredPreference = preferredPreference.ToLower().Trim();
            return checkPreferenceTypes.Single(e => e.Value.Value.ToLower().Trim() == cleanPreferredPreference);
        }

        /// <summary>
        /// The is used to modify always prefer prefix.
        /// </summary>
        /// <param name="checkId">The check id</param>
        /// <param name="preferredPreference">The preferred preference</param>
        /// <returns>the style defintion</returns>
        public Either<Failure, StyleDefinition> ModifyAlwaysPreferPrefix(CheckId checkId, string preferredPreference)
        {
            try
            {
                var result = default(Either<Failure, StyleDefinition>);
                service
                    .GetStyle(styleId)
                    .Match(
                           style =>
                           {
                               result = UpdateStylePrefix(style, checkId, preferredPreference);
                           },
                           () => { result = StylesFailure.StyleDoesNotExist; });
                return result;
            }
            catch (Exception exc)
            {
                return new Failure(exc);
            }
        }

        /// <summary>
        /// Changes the preference of a stored custom option whose key is a prefix parsed from the
        /// text.
        /// </summary>
        private Either<Failure, StyleDefinition> UpdateStylePrefix(StyleDefinition style, CheckId checkId, string preferredPreference)
        {
            var preparationResult = styleCustomizationPreparer.Prepare(style);

            var result = default(Either<Failure, StyleDefinition>);

            preparationResult.Match(
                                    tuple =>
                                    {
                                        // Holds the normalised "@...word+" prefix and the
                                        // preference type resolved from the same text.
                                        var prefereceKeyPair = ExtractKeyPreference(checkId, preferredPreference);

                                        // If the prepared style has no rule for this check,
                                        // nothing is changed and the prepared style itself is
                                        // returned as success.
                                        tuple.Item1.Rules.Find(checkId)
                                             .Match(
                                                    rule =>
                                                    {
                                                        // Prefix equality is decided by
                                                        // PrefixHelper.IsPrefixValuesSame rather than by
                                                        // plain string comparison; when no custom option
                                                        // matches, a Serious failure naming the prefix is
                                                        // returned.
                                                        rule.CustomOptions.Find(option => PrefixHelper.IsPrefixValuesSame(option.Key.Value, prefereceKeyPair.Prefix))
                                                            .Match(
                                                                   option =>
                                                                   {
                                                                       // Keeps the existing option's comment, notes and
                                                                       // unique id, so only its preference key changes.
                                                                       var command = service.NewUpdateStyleCustomOptionCommand(tuple.Item1.Id, checkId, prefereceKeyPair.Prefix, prefereceKeyPair.Preference.Value.Key, option.Comment, option.Notes, option.UniqueId);
                                                                       result = service.ProcessCommand(command);
                                                                   },
                                                                   () => { result = new Failure("Prefix not found in style for option " + prefereceKeyPair.Prefix, FailureType.Serious); });
                                                    },
                                                    () => { result = tuple.Item1; });
                                    },
                                    id => { result = id; });

            return result;
        }

        /// <summary>
        /// The is used to add never find choice.
        /// </summary>
        /// <param name="checkId">The check id</param>
        /// <param name="neverFindText">The never find text</param>
        /// <returns>the style defintion</returns>
        public Either<Failure, StyleDefinition> AddNeverFindChoice(CheckId checkId, SearchTerm neverFindText)
        {
            var checkIdValue = checkId;
            var textValue = neverFindText;
            try
            {
                var result = default(Either<Failure, StyleDefinition>);
                service
                    .GetStyle(styleId)
                    .Match(
                           style =>
                           {
                               result = CreateStyle(style, checkIdValue, textValue);
                           },
                           () => { result = StylesFailure.StyleDoesNotExist; });
                return result;
            }
            catch (Exception exc)
            {
                return new Failure(exc);
            }
        }

        private Either<Failure, StyleDefinition> CreateStyle(StyleDefinition style, CheckId checkIdValue, SearchTerm textValue)
        {
            var result = default(Either<Failure, StyleDefinition>);
            var prepare = styleCustomizationPreparer.Prepare(style);

            prepare.Match(
                          tuple =>
                          {
                              // An empty replacement term with the third flag set to true records
                              // the text as something never to find.
                              var command = service.NewCreateStyleChoiceCommand(tuple.Item1.Id, checkIdValue, textValue, ReplaceTerm.Empty, StyleComment.Empty, false, false, true, StyleNotes.Empty);
                              result = service.ProcessCommand(command);
                          },
                          id => { result = id; });
            return result;
        }

        /// <summary>
        /// The is used to set style
        /// </summary>
        /// <param name="styleId">The style id</param>
        public void SetStyle(StyleId styleId)
        {
            // No check is made here; an id that no longer exists only shows up on the next call,
            // as StyleDoesNotExist.
            this.styleId = styleId;
        }

        /// <summary>
        /// The is used to extract key preference name
        /// </summary>
        /// <param name="checkId">The check identifier</param>
        /// <param name="preferredPreference">The preferred preference.</param>
        /// <returns>the keypair</returns>
        public static (string Prefix, CheckPreferenceType Preference) ExtractKeyPreference(CheckId checkId, string preferredPreference)
        {
            // Uses the preferences of the check's first option, and First throws if the check has
            // no options.
            var checkPreferenceTypes = CheckTypes.GetById(checkId).IfNone(CheckType.Empty).Options.First()
                                                 .Preferences;
            // Takes the first "@" followed by letters, drops the "@" and any "word", then rebuilds
            // the key. For "@preword+ x" the match is "@preword", which becomes "pre" and then the
            // key "@preword+". Text with no "@" gives "@word+".
            var regex = Regex.Match(preferredPreference, @"\@([a-zA-Z])*").Value.Replace("@", string.Empty).Replace("word", string.Empty).Replace("word+", string.Empty).Trim();
            var options = "@" + regex + "word+";
            // FindKey receives the original text, not a lowercased copy, so unlike
            // ExtractOptionPreference the match is case-sensitive on the text while preference
            // values are lowercased.
            var value = FindKey("@{0}", checkPreferenceTypes, preferredPreference);
            // FromValue maps the matched value string back to a preference type; the value is an
            // empty string when no preference matched.
            return (options, CheckPreferenceTypeExtensions.FromValue(checkPreferenceTypes, value));
        }

        /// <summary>
        /// The extract text preference
        /// </summary>
        /// <param name="checkId">The check id</param>
        /// <param name="text">The text</param>
        /// <returns>The value and option string.</returns>
        public static (string Value, string Option) ExtractOptionPreference(CheckId checkId, string text)
        {
            // Both parts stay empty strings when no option value matches the text.
            var option = string.Empty;
            var found = string.Empty;
            var checkType = CheckTypes.GetById(checkId);
            var checkOptionTypes = checkType.IfNone(CheckType.Empty).Options;
            var template = "^{0}$";
            var prefix = template;

            // For compound words a preference only has to appear after an "@" somewhere in the
            // text; for other checks it must match the whole text, because the anchored template
            // is used.
            if (checkId == CheckTypes.CompoundWords.Id)
            {
                prefix = "@{0}";
            }

            foreach (var checkOptionType in checkOptionTypes)
            {
                var actualKeyValue = checkOptionType.Value.ToLower();
                var actualText = text.ToLower();
                // Each option Value is inserted unescaped into "^{0}$", so it acts as a regex
                // anchored to the whole lowercased text. For a Value of "Abc" the pattern is
                // "^abc$".
                var result = Regex.IsMatch(actualText, string.Format(template, actualKeyValue));

                if (result)
                {
                    option = actualKeyValue;
                    // The first matching option wins, and its own preference list is searched for
                    // the key.
                    found = FindKey(prefix, checkOptionType.Preferences, actualText);
                    break;
                }
            }

            return (option, found);
        }

        /// <summary>
        /// The find key.
        /// </summary>
        /// <param name="prefix">the prefix</param>
        /// <param name="preferences">the preference</param>
        /// <param name="text">the text</param>
        /// <returns>the option to be set.</returns>
        private static string FindKey(string prefix, Lst<CheckPreferenceType> preferences, string text)
        {
            // Returns the lowercased value of the first preference whose formatted pattern matches
            // the text, or an empty string when none matches or the list is empty. Values are
            // formatted into the pattern without escaping, so any regex characters in them take
            // effect.
            var result = string.Empty;
            foreach (var preference in preferences)
            {
                var actualKeyValue = preference.Value.Value.ToLower();
                var rr = Regex.IsMatch(text, string.Format(prefix, actualKeyValue));
                if (rr)
                {
                    result = actualKeyValue;
                    break;
                }
            }

            return result;
        }
    }
}
