/*
 * Validates one fine-tuning value and writes it into a style's rules for one check. Update first
 * checks the value against bounds set per check type and key. It then loads the style through the
 * injected style service and runs it through the preparer. Next it finds the matching fine-tuning
 * entry and sends an update command back to the same service. Each step returns an Either, so the
 * first Left stops the chain and becomes the result. Only a few known keys have validators, and
 * any other key or check type is accepted as it is.
 */
namespace TorvoTor.PerfectIt.StyleSheetEditor.Services;

using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using LanguageExt;
using System;
using System.Diagnostics.CodeAnalysis;
using static LanguageExt.Prelude;
using CheckType = TorvoTor.PerfectIt.DataTypes.Checks.CheckType;
using CheckId = TorvoTor.PerfectIt.DataTypes.Checks.CheckId;

/// <summary>Handles specialized fine-tuning settings that are allowed to be edited.</summary>
public class FineTuningService
{
    /// <summary>
    /// Supplies the style to edit and receives the update command, so both the read and the write
    /// in Update go through this service.
    /// </summary>
    readonly IStyleReaderWriterService styleService;

    /// <summary>
    /// Turns a loaded style into a return state; when no preparer is passed, the constructor uses
    /// the presenter's default preparer.
    /// </summary>
    readonly Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> preparer;

    /// <summary>Initializes a new instance of the <see cref="FineTuningService"/> class.</summary>
    /// <param name="styleService">An instance of an <see cref="IStyleReaderWriterService"/>.</param>
    /// <param name="preparer">An optional function to prepare the style.</param>
    public FineTuningService(IStyleReaderWriterService styleService,
        Func<StyleDefinition, Either<Failure, CustomStyleReturnState>>? preparer = null)
    {
        using var tracer = RecordMethod.Parameters(styleService, preparer);
        this.styleService = styleService;
        this.preparer = preparer ?? StyleSheetEditorPresenterUtilities.DefaultStylePreparer;
    }

    /// <summary>Updates the fine-tuning settings for the specified style.</summary>
    /// <param name="styleId">The style to update.</param>
    /// <param name="checkId">The id of the check.</param>
    /// <param name="uniqueId">The unique id of the style.</param>
    /// <param name="key">The fine-tuning key to update.</param>
    /// <param name="preference">The value for the key.</param>
    /// <param name="instructions">Optional instructions to update.</param>
    /// <returns>The updated <see cref="StyleFineTuning"/> or <see cref="Failure"/>.</returns>
    public Either<Failure, (CustomStyleReturnState style, StyleFineTuning fineTuning)> Update(StyleId styleId,
        CheckId checkId,
        StyleUniqueId uniqueId, StyleFineTuningKey key,
        StyleFineTuningValue preference, StyleInstructions? instructions = default)
    {
        using var tracer = RecordMethod.Parameters(styleId, checkId, uniqueId, key, preference, instructions);
        // Validation runs before any style is loaded, so a rejected value never reaches the style
        // service.
        var validationResult = ValidateFineTuningValue(checkId, key, preference);
        var styleResult = validationResult.Bind(_ => this.styleService.GetStyleAsEither(styleId));
        var updatedStyle = styleResult.Bind(this.preparer);

        // An ExistingCustomStyle result ends the update here: it returns the style with an empty
        // fine-tuning and sends no command. Any other state has its rules searched for the check,
        // then for the entry. The command is then processed, and the new fine-tuning is returned
        // with the style.
        return updatedStyle.Bind(modifiedStyle => modifiedStyle switch
        {
            ExistingCustomStyle => (modifiedStyle, StyleFineTuning.Empty),
            _ =>
                modifiedStyle
                    .GetStyle()
                    .Rules
                    .Find(checkId)
                    .ToEither(Failure.New($"No rules found for check '{checkId}'"))
                    .Bind(rules => FindExistingFineTuning(rules, key, uniqueId))
                    .Bind(fineTuning => GenerateFineTuningUpdateCommand(
                        modifiedStyle.GetStyle().Id, 
                        checkId, 
                        fineTuning,
                        key, 
                        preference,
                        instructions))
                    .Bind(command =>
                        this.styleService.ProcessCommand(command).Map(_ => (modifiedStyle, command.FineTuning)))
        });
    }

    Either<Failure, UpdateStyleFineTuningCommand> GenerateFineTuningUpdateCommand(StyleId styleId, CheckId checkId, 
        StyleFineTuning fineTuning, StyleFineTuningKey key, StyleFineTuningValue? preference,
        StyleInstructions? instructions)
    {
        // The new fine-tuning keeps the existing instructions when none are passed, so a null
        // instructions argument never clears them.
        return UpdateStyleFineTuningCommand.New(styleId, checkId,
            fineTuning.With(key,
                preference,
                instructions ?? fineTuning.Instructions));
    }

    Either<Failure, StyleFineTuning> FindExistingFineTuning(StyleRules rules, StyleFineTuningKey key, StyleUniqueId uniqueId)
    {
        // An entry must match both key and unique id, so the same key under another unique id is
        // not found; the failure names only the key.
        return rules.FineTuning.Find(y => (y.Key == key) && (y.UniqueId == uniqueId))
            .ToEither(Failure.New($"No fine-tuning found with key '{key}'"));
    }

    Either<Failure, Unit> ValidateFineTuningValue(CheckId checkId, StyleFineTuningKey key, StyleFineTuningValue value)
    {
        // An unknown check id becomes CheckType.Empty, which matches neither branch below, so its
        // value passes without checks.
        var type = CheckTypes.GetById(checkId).IfNone(CheckType.Empty);

        // The per-key validators parse with Convert.ToInt32, which throws on non-numeric or
        // out-of-range text; this catch turns those exceptions into a Failure instead of letting
        // them leave Update.
        try
        {
            if (type == CheckTypes.StylePoints)
            {
                if (key.Value == "Max subtraction penalty")
                {
                    return MaxSubtractionPenalty(value);
                }

                if (key.Value == "Repeated word adjustment")
                {
                    return RepeatedWordAdjustment(value);
                }

                if (key.Value == "Matching consonant case adjustment")
                {
                    return MatchingConsonantCaseAdjustment(value);
                }
            }
            else if (type == CheckTypes.OxfordComma)
            {
                if (key.Value == "Maximum words for check")
                {
                    return NumberOfWordsForCheck(value);
                }
            }
        }
        catch (Exception exc)
        {
            return Failure.New(exc);
        }

        // Reached for keys that have no validator for this check type, including unlisted keys on
        // StylePoints and OxfordComma.
        return Unit.Default;
    }

    Either<Failure, Unit> NumberOfWordsForCheck(StyleFineTuningValue value)
    {
        var maxWordCount = Convert.ToInt32(value.Value);

        // Inclusive range 1 to 30: "30" passes, while "31" or "0" fails.
        if (maxWordCount is < 1 or > 30)
        {
            return Failure.New("Maximum words must be between 1 and 30", FailureType.Fatal);
        }

        return Unit.Default;
    }

    Either<Failure, Unit> MatchingConsonantCaseAdjustment(StyleFineTuningValue value)
    {
        var number = Convert.ToInt32(value.Value);

        // Only 4 and 5 are accepted.
        if (number is < 4 or > 5)
        {
            return Failure.New("Value must be between 4 and 5", FailureType.Fatal);
        }

        return Unit.Default;
    }

    Either<Failure, Unit> RepeatedWordAdjustment(StyleFineTuningValue value)
    {
        // The value must be two integers split at the first colon, each at most four characters
        // after trimming.
        var index = value.Value.IndexOf(":");

        if (index == -1)
        {
            return Failure.New("Value must be in the format '0000:1111'", FailureType.Fatal);
        }

        try
        {
            string firstInt32 = value.Value.Substring(0, index).Trim();
            string lastString = value.Value.Substring(index + 1, value.Value.Length - index - 1).Trim();

            // For example, "12:345" splits into "12" and "345" and goes on to parsing, while
            // "12345:1" fails here.
            if (firstInt32.Length > 4 || lastString.Length > 4)
            {
                return Failure.New("Value must be in the format '0000:1111'", FailureType.Fatal);
            }

            // The results are discarded; these parses only throw, and the catch below handles it,
            // when either part is not a whole number, such as "ab:12".
            _ = Convert.ToInt32(firstInt32);
            _ = Convert.ToInt32(lastString);
        }
        catch
        {
            return Failure.New("Value must be in the format '0000:1111'", FailureType.Fatal);
        }

        return Unit.Default;
    }

    Either<Failure, Unit> MaxSubtractionPenalty(StyleFineTuningValue value)
    {
        var maxPossibleSubtraction = Convert.ToInt32(value.Value);

        // Inclusive range 2 to 20: "2" and "20" pass, while "1" or "21" fails.
        if (maxPossibleSubtraction is < 2 or > 20)
        {
            return Failure.New("Maximum value must be between 2 and 20",FailureType.Fatal);
        }

        return Unit.Default;
    }
}
