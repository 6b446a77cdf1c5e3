/*
 * Applies one change of option and preference for one check of a style sheet, turns it into update
 * commands, runs them through the style service and returns the refreshed style. Update loads the
 * style and passes it to the preparer. Unless the prepared state is an existing custom style, it
 * finds the check's rules, filling them in from the ellipses transform or the fetched style items
 * when they are absent. Number-character option types write the selected option and its partner
 * from AlternateNumbersDict; other types write the single option with the given unique id. After
 * the commands succeed, the style is read again by id and passed to the return state's
 * RefreshStyle.
 */
using System;
using System.Collections.Generic;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.Transforms;
using LanguageExt;
using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckOptionTypes;
using static LanguageExt.Prelude;
using CheckType         = TorvoTor.PerfectIt.DataTypes.Checks.CheckType;
using EllipsesCheckType = TorvoTor.PerfectIt.Core.Checks.Ellipses;

#nullable enable
namespace TorvoTor.PerfectIt.StyleSheetEditor.Services;

/// <summary>
/// Holds no mutable state of its own, so calls to Update do not depend on each other; each call
/// reads the style afresh from the style service.
/// </summary>
public class SettingsService
{
    /// <summary>
    /// Source of stored styles. It is read at the start of Update, written through ProcessCommands,
    /// and read again afterwards to get the refreshed style.
    /// </summary>
    private        IStyleReaderWriterService                                                  StyleService { get; }
    /// <summary>
    /// Turns a loaded style into the return state that decides whether Update edits anything; a
    /// Left from it ends Update with that failure.
    /// </summary>
    private        Func<StyleDefinition, Either<Failure, CustomStyleReturnState>>             ReturnStatePreparer { get; }

    public SettingsService(IStyleReaderWriterService                                              styleService,
                           Func<StyleDefinition, Either<Failure, CustomStyleReturnState>>?         preparer = null)
    {
        StyleService      = styleService;
        // With no preparer given, the presenter utilities' default style preparer is used, so
        // callers only pass one to replace that behaviour.
        ReturnStatePreparer = preparer ?? StyleSheetEditorPresenterUtilities.DefaultStylePreparer;
    }

    /// <summary>
    /// Pairs number-character option types in both directions, so looking up either member of a
    /// pair gives the other; for example "AtMost" maps to "Fewer" and "Fewer" maps back to
    /// "AtMost". The property builds a new dictionary on every read. The numbers path indexes it
    /// directly, so the selected option type must be one of its six keys or the indexer throws
    /// KeyNotFoundException.
    /// </summary>
    public static Dictionary<CheckOptionType, CheckOptionType> AlternateNumbersDict => new()
                                                                                       {
                                                                                           {
                                                                                               NumberCharactersStyleOptions.FromValue("More"),
                                                                                               NumberCharactersStyleOptions.FromValue("AtLeast")
                                                                                           },
                                                                                           {
                                                                                               NumberCharactersStyleOptions.FromValue("AtLeast"),
                                                                                               NumberCharactersStyleOptions.FromValue("More")
                                                                                           },
                                                                                           {
                                                                                               NumberCharactersStyleOptions.FromValue("MoreThan"),
                                                                                               NumberCharactersStyleOptions.FromValue("MinLength")
                                                                                           },
                                                                                           {
                                                                                               NumberCharactersStyleOptions.FromValue("MinLength"),
                                                                                               NumberCharactersStyleOptions.FromValue("MoreThan")
                                                                                           },
                                                                                           {
                                                                                               NumberCharactersStyleOptions.FromValue("AtMost"),
                                                                                               NumberCharactersStyleOptions.FromValue("Fewer")
                                                                                           },
                                                                                           {
                                                                                               NumberCharactersStyleOptions.FromValue("Fewer"),
                                                                                               NumberCharactersStyleOptions.FromValue("AtMost")
                                                                                           }
                                                                                       };

    /// <summary>
    /// The options in the result are the options of every command sent, which includes the selected
    /// option itself and not only its alternate. Null instructions or annotations mean "keep the
    /// existing ones" on the numbers path only.
    /// </summary>
    public Either<Failure, (CustomStyleReturnState returnState, Lst<StyleOption> alternateOptions)> Update(StyleId                 styleId,
                                                                                                            CheckId                 checkId,
                                                                                                            CheckOptionTypeKey      selectedOptionTypeKey,
                                                                                                            CheckPreferenceTypeKey  selectedPreferenceTypeKey,
                                                                                                            StyleUniqueId           uniqueId,
                                                                                                            StyleInstructions?      instructions = null,
                                                                                                            StyleAnnotations?       annotations  = null)
    {
        // Either's query syntax stops at the first Left, so a missing style or a failing preparer
        // returns that failure without running UpdateToStyle.
        return from style       in StyleService.GetStyleAsEither(styleId)
               from returnState in ReturnStatePreparer(style)
               from updated     in UpdateToStyle(returnState)
               select updated;

        // A local function, so it can use Update's parameters directly and is handed only the
        // prepared return state.
        Either<Failure, (CustomStyleReturnState returnState, Lst<StyleOption> alternateOptions)> UpdateToStyle(CustomStyleReturnState returnState)
        {
            // For an existing custom style, no command is built or processed: the state comes back
            // unchanged with an empty option list.
            if (returnState is ExistingCustomStyle)
                return (returnState, Lst<StyleOption>.Empty);

            var returnedStyle = returnState.GetStyle();
            // The option type is resolved from the check's definition and not from the style, so
            // the numbers-or-words choice below does not depend on what the style currently holds.
            var checkOptionType = SelectedCheckOptionType(checkId, selectedOptionTypeKey);

            // The ellipses check is the one case patched by a transform before the general
            // fallback. If the transform fails, IfLeft keeps the untransformed style, and the next
            // step can still find the rules.
            if (!returnedStyle.Rules.Find(checkId).IsSome && checkId == EllipsesCheckType.CheckType.Id)
            {
                returnedStyle = IncludeEllipsesOptionsTransform.Transform(returnedStyle)
                                                               .IfLeft(returnedStyle);
            }

            // The settings grid shows the style as FetchStyleItems gives it, with the options its
            // transforms add (the skip-abbreviations ones too); a check missing from the stored
            // rules (a new style, or a built-in style's custom copy) is looked up there.
            if (!returnedStyle.Rules.Find(checkId).IsSome)
                returnedStyle = StyleSheetEditorPresenterUtilities.FetchStyleItems(StyleService, returnedStyle.Id).Match(m => m.StyleDef, _ => returnedStyle);

            // If the rules are still missing after both fallbacks, this returns a Left naming the
            // check. Otherwise the commands are built by the path chosen from the option type,
            // processed, and the style is read again by the id in the return state. The return
            // state that is refreshed is the one prepared at the start, so any change RefreshStyle
            // makes comes only from the reloaded style.
            return returnedStyle.Rules
                                .Find(checkId)
                                .ToEither(Failure.New($"The style does not contain option {checkId}"))
                                .Bind(o => IsCheckOptionTypeNumberCharacters(checkOptionType) ?
                                               UpdateStyleWithNumberCharactersForNumbers(
                                                                                         returnedStyle,
                                                                                         checkId,
                                                                                         o,
                                                                                         checkOptionType,
                                                                                         selectedPreferenceTypeKey,
                                                                                         uniqueId,
                                                                                         instructions,
                                                                                         annotations)
                                                   : UpdateStyleWithNumberCharactersForWords(
                                                                                             returnedStyle.Id,
                                                                                             checkId,
                                                                                             o,
                                                                                             selectedOptionTypeKey,
                                                                                             selectedPreferenceTypeKey,
                                                                                             uniqueId,
                                                                                             instructions,
                                                                                             annotations))
                                .Bind(commands => ReturnAlternateOption(returnState, commands)
                                                      .Bind(result => StyleService.GetStyleAsEither(result.returnState.GetStyleId())
                                                                                  .Map(style => (style, result.alternateOptions))
                                                                                  .Map(refreshed => (returnState.RefreshStyle(refreshed.style), refreshed.alternateOptions))));
        }
    }

    /// <summary>
    /// Both options must be present: the selected one matched by key and unique id, the alternate
    /// matched by its paired key alone, so the first option with that key is used. If either is
    /// absent, the result is a Left with "The style does not contain matching option". Two commands
    /// are returned, selected first.
    /// </summary>
    private Either<Failure, Lst<UpdateStyleOptionCommand>> UpdateStyleWithNumberCharactersForNumbers(StyleDefinition style,
                                                                                                     CheckId          checkId,
                                                                                                     StyleRules       styleRules,
                                                                                                     CheckOptionType  selectedCheckOptionType,
                                                                                                     CheckPreferenceTypeKey selectedPreferenceTypeKey,
                                                                                                     StyleUniqueId           uniqueId,
                                                                                                     StyleInstructions?        instructions,
                                                                                                     StyleAnnotations?         annotations)
    {
        // The alternate preference is computed before the options are looked up, so a failure
        // there is reported ahead of a missing option.
        return
            from alternateCheckPreference in GetAlternateOptionPreferenceTypeKey(selectedCheckOptionType, selectedPreferenceTypeKey)
            from checkOptions in styleRules.Options
                                           .Find(m => m.Key == selectedCheckOptionType.Key && m.UniqueId == uniqueId)
                                           .Bind(selectedOption => styleRules.Options
                                                                             .Find(m => m.Key == AlternateNumbersDict[selectedCheckOptionType].Key)
                                                                             .Map(alternateOption => (selectedOption, alternateOption)))
                                           .ToEither(Failure.New("The style does not contain matching option"))
            select List(
                        UpdateStyleOptionCommand.New(
                                                     style.Id,
                                                     checkId,
                                                     checkOptions.selectedOption.With(
                                                                                      Value: selectedPreferenceTypeKey,
                                                                                      Instructions: instructions ?? checkOptions.selectedOption.Instructions,
                                                                                      Annotations: annotations ?? checkOptions.selectedOption.Annotations)),
                        UpdateStyleOptionCommand.New(
                                                     style.Id,
                                                     checkId,
                                                     checkOptions.alternateOption.With(
                                                                                       Value: alternateCheckPreference
                                                                                      )));
    }

    /// <summary>
    /// Gives the preference key written to the partner option on the numbers path.
    /// </summary>
    private Either<Failure, CheckPreferenceTypeKey> GetAlternateOptionPreferenceTypeKey(CheckOptionType checkOptionType, CheckPreferenceTypeKey selectedPreferenceTypeKey)
    {
        // Any exception thrown by the preference lookups is caught by Try and turned into a Left
        // through Failure.New, so lookup errors reach the caller of Update as failures and are not
        // thrown.
        return Try(() =>
                   {
                       var preferenceKey = checkOptionType.Preferences.FromValue("").Value.Key;
                       return selectedPreferenceTypeKey == preferenceKey
                                  ? checkOptionType.Preferences.FromValue("").Value.Key
                                  : preferenceKey;
                   }).ToEither(Failure.New);
    }

    /// <summary>
    /// Matches the existing option by unique id alone and rewrites its key as well, so switching a
    /// check between option types updates the same row in place. Instructions and annotations are
    /// written exactly as passed, so a null here replaces any existing value.
    /// </summary>
    private Either<Failure, Lst<UpdateStyleOptionCommand>> UpdateStyleWithNumberCharactersForWords(StyleId          styleId,
                                                                                                   CheckId          checkId,
                                                                                                   StyleRules       styleRules,
                                                                                                   CheckOptionTypeKey selectedOptionTypeKey,
                                                                                                   CheckPreferenceTypeKey selectedPreferenceTypeKey,
                                                                                                   StyleUniqueId           uniqueId,
                                                                                                   StyleInstructions?        instructions,
                                                                                                   StyleAnnotations?         annotations)
    {
        // When no option has this unique id, a new option is built from StyleOption.Empty and
        // carries the unique id, so later calls with the same id find it and do not add another.
        var selectedOption = styleRules.Options
                                       .Find(m => m.UniqueId == uniqueId)
                                       .Map(m => m.With(Key: selectedOptionTypeKey, Value: selectedPreferenceTypeKey, Instructions: instructions, Annotations: annotations))
                                       .IfNone(StyleOption.Empty.With(Key: selectedOptionTypeKey, Value: selectedPreferenceTypeKey, Instructions: instructions, Annotations: annotations, UniqueId: uniqueId));

        // Always a single command, so on this path the returned option list holds just the one
        // written option.
        return List(StyleCommandCon.UpdateStyleOptionCommand(styleId, checkId, selectedOption) as UpdateStyleOptionCommand);
    }

    /// <summary>
    /// Resolves the selected key against the check's own option definitions.
    /// </summary>
    private static CheckOptionType SelectedCheckOptionType(CheckId checkId, CheckOptionTypeKey selectedOptionTypeKey)
    {
        // An unknown check id falls back to CheckType.Empty, and the key is then looked up among
        // that empty type's options.
        return CheckTypes.GetById(checkId).IfNone(CheckType.Empty).Options.FromKey(selectedOptionTypeKey);
    }

    /// <summary>
    /// Sends all commands in one call. On success, the commands' result value is dropped and the
    /// original return state is passed on with each command's option; a failure from processing
    /// becomes Update's Left.
    /// </summary>
    private Either<Failure, (CustomStyleReturnState returnState, Lst<StyleOption> alternateOptions)> ReturnAlternateOption(CustomStyleReturnState returnState, Lst<UpdateStyleOptionCommand> commands)
    {
        return StyleService.ProcessCommands(commands).Map(x => (returnState, alternateOption: commands.Map(m => m.Option)));
    }

    /// <summary>
    /// Decides which update path Update takes: true only when the option type's Value equals the
    /// Value of a member of NumberCharactersStyleOptions.
    /// </summary>
    public static bool IsCheckOptionTypeNumberCharacters(CheckOptionType checkOptionType)
    {
        // Any exception thrown while enumerating or comparing counts as false, which sends the
        // option down the words path.
        return Try(() => NumberCharactersStyleOptions.Any(m => m.Value == checkOptionType.Value)).IfFail(false);
    }
}
