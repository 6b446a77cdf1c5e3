using System;
using System.Collections.Generic;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
    /// <summary>
    /// The presenter for setting style sheet editor views
    /// </summary>
    public partial class SettingStyleSheetEditorPresenter
    {
        /// <summary>
        /// Maps an alternate set of number options to the default number character options
        /// </summary>
        public static Dictionary<CheckOptionType, CheckOptionType> AlternateNumbersDict
        {
            // A new dictionary is built on every access, so callers cannot alter a shared instance
            // but repeated lookups pay the construction cost each time.
            get
            {
                // Each pairing appears in both directions, so looking up either member returns its
                // counterpart; adding a pair needs both entries or the reverse lookup throws
                // KeyNotFoundException.
                return new Dictionary<CheckOptionType, CheckOptionType>
                {
                    {CheckOptionTypes.NumberCharactersStyleOptions.FromValue("37"), CheckOptionTypes.NumberCharactersStyleOptions.FromValue("35")},
                    {CheckOptionTypes.NumberCharactersStyleOptions.FromValue("35"), CheckOptionTypes.NumberCharactersStyleOptions.FromValue("37")},
                    { CheckOptionTypes.NumberCharactersStyleOptions.FromValue("50b"), CheckOptionTypes.NumberCharactersStyleOptions.FromValue("45") },
                    { CheckOptionTypes.NumberCharactersStyleOptions.FromValue("45"), CheckOptionTypes.NumberCharactersStyleOptions.FromValue("50b") },
                    { CheckOptionTypes.NumberCharactersStyleOptions.FromValue("55b"), CheckOptionTypes.NumberCharactersStyleOptions.FromValue("40") },
                    { CheckOptionTypes.NumberCharactersStyleOptions.FromValue("40"), CheckOptionTypes.NumberCharactersStyleOptions.FromValue("55b") }
                };
            }
        }

        private readonly IStyleReaderWriterService styleService;
        private readonly StyleId styleId;

        /// <summary>
        /// Creates an instance of <see cref="SettingStyleSheetEditorPresenter" />
        /// </summary>
        /// <param name="styleService">The instance of the <see cref="IStyleReaderWriterService"/> to be wrapped by this presenter</param>
        /// <param name="styleId">The style id of the style to transform</param>
        public SettingStyleSheetEditorPresenter(IStyleReaderWriterService styleService, StyleId styleId)
        {
            this.styleService = styleService;
            this.styleId = styleId;
        }


        /// <summary>
        /// Add or update a setting
        /// </summary>
        /// <param name="checkId">The check's unique Id</param>
        /// <param name="selectedOptionTypeKey">The key for the selected option</param>
        /// <param name="selectedPreferenceTypeKey">The key for the new preference to set as the preferred one</param>
        /// <param name="uniqueId">The <see cref="StyleUniqueId"/> of the style to be updated</param>
        /// <param name="comment">Optional comment to set for this style</param>
        /// <param name="notes">Optional note to set for this style</param>
        /// <returns>Updated or unchanged list of options</returns>
        public Either<Failure, Lst<StyleOption>> Update(CheckId checkId, CheckOptionTypeKey selectedOptionTypeKey, CheckPreferenceTypeKey selectedPreferenceTypeKey,
          StyleUniqueId uniqueId, StyleInstructions comment, StyleAnnotations notes)
        {
            // Reads the current rules once; all update commands are built from that single
            // snapshot before any is applied.
            return styleService.GetStyleRulesForCheckAsEither(styleId, checkId)
                .Bind(styleRules =>
                    GetUpdateCommands(checkId, styleRules, selectedOptionTypeKey, selectedPreferenceTypeKey, uniqueId, comment, notes))
                .Bind(UpdateCommands);

        }

        /// <summary>
        /// Applies each of the update commands in turn to the style
        /// </summary>
        /// <param name="updateCommands">A sequence of update commands to be applied to the style</param>
        /// <returns>The set of new style options or an error if an exception occurred</returns>
        private Either<Failure, Lst<StyleOption>> UpdateCommands(Lst<UpdateStyleOptionCommand> updateCommands)
        {
            // Commands run in order, starting from an empty list; the result holds the options as
            // left by the last command applied.
            return updateCommands.Fold(
                (Either<Failure, Lst<StyleOption>>) Right(Lst<StyleOption>.Empty), UpdateCommand);
        }

        /// <summary>
        /// Apply an update command to the style
        /// </summary>
        /// <param name="current">The existing style prior to the <paramref name="command"/> being applied</param>
        /// <param name="command">The updated command to be applied to the current style</param>
        /// <returns>The new set of <see cref="StyleOption"/> which have been updated or an error if the command could not be applied</returns>
        private Either<Failure, Lst<StyleOption>> UpdateCommand(Either<Failure, Lst<StyleOption>> current,
            UpdateStyleOptionCommand command)
        {
            // The command is processed even when an earlier one has already failed, because
            // ProcessCommand runs before current is inspected; the earlier failure is still what
            // gets returned.
            return styleService.ProcessCommand(command).Bind(style => current.Map(_ => style.Rules.Find(command.CheckId).Match(rules => rules.Options, () => Lst<StyleOption>.Empty)));
        }

        /// <summary>
        /// Determines if the CheckOptionType is one of the number character style options.
        /// For example if there are two sets of numbers, 50 and 50b, because the parents are different then they both need a setting of 50.
        /// To do this PerfectIt maps the two setting values to one value even if they are currently physically different.
        /// Use the <see cref="AlternateNumbersDict"/> to retrieve the corresponding option of a setting value
        /// </summary>
        /// <param name="checkId">The check id that is contained within the <see cref="CheckOptionType"/> </param>
        /// <param name="checkOptionType">The option type to look up within the check's options</param>
        /// <returns>True if the given check option type is one of the number characters style options.</returns>
        public static bool IsCheckOptionTypeNumberCharacters(CheckId checkId, CheckOptionType checkOptionType)
        {
            try
            {
                // An unknown check id falls back to CheckType.Empty, whose option lookup is then
                // expected to throw or miss rather than return a number option.
                var optionType =
                    CheckTypes.GetById(checkId)
                        .IfNone(CheckType.Empty)
                        .Options
                        .FromValue(checkOptionType.Value);

                // Matches by value, so an option from another check that shares a value with a
                // number-character option also counts.
                return CheckOptionTypes.NumberCharactersStyleOptions.Any(cot => cot.Value.Equals(optionType.Value));
            }
            catch (Exception)
            {
                // Any failure during lookup, including an unrecognised option value, is treated as
                // "not a number-character option" rather than reported.
                return false;
            }
        }
    }
}
