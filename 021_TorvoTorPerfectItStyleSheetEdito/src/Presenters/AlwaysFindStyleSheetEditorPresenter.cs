/*
 * Adds, updates and deletes find-and-replace style choices for one style through the style
 * service, all inside the check's StyleChoiceGroup.Empty group. AddOrUpdate loads the style
 * definition and looks for the choice by unique id. A hit leads to an update command; a miss leads
 * to a create command, but only after a duplicate-term check and the check's own validation both
 * pass. The command is then processed and the resulting choice is read back. Delete sends a delete
 * command and returns the id it was given. Every failure travels as a Left Failure.
 */
using System;
using System.Linq;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
  public class AlwaysFindStyleSheetEditorPresenter
  {
    protected readonly IStyleReaderWriterService styleService;
    protected readonly StyleId styleId;

    public AlwaysFindStyleSheetEditorPresenter(
      IStyleReaderWriterService styleService,
      StyleId styleId)
    {
      this.styleService = styleService;
      this.styleId = styleId;
    }

    /// <summary>
    /// The unique id selects the path. An id that matches a choice updates it, and an id that
    /// matches nothing creates a choice with a fresh id, so the duplicate-term check applies only
    /// to creation.
    /// </summary>
    public Either<Failure, StyleChoice> AddOrUpdate(
      CheckId checkId,
      SearchTerm textToFind,
      ReplaceTerm textToReplace,
      bool caseSensitiveFind,
      StyleUniqueId uniqueId = null,
      StyleInstructions styleNotes = null,
      StyleAnnotations additionalNotes = null,
      bool ignore = false)
    {
      return styleService.GetStyleAsEither(styleId)
        .Bind(styleDefinition =>
        {
          // Runs the command, then looks the choice up again in the resulting definition, a new
          // choice by the id it was created with; if it cannot be found there,
          // StyleChoiceNotFoundException is thrown rather than returned as a Left.
          Func<StyleCommand, Either<Failure, StyleChoice>> func = command => 
            styleService.ProcessCommand(command).Map(
              v => FindChoice(v, checkId, command is CreateStyleChoiceCommand create ? create.Choice.UniqueId : uniqueId).ThrowIfNone(new StyleChoiceNotFoundException(uniqueId)));

          var request = new StyleChoiceRequest(checkId, textToFind, textToReplace, caseSensitiveFind, styleNotes,
            additionalNotes, ignore);

          return FindChoice(styleDefinition, checkId, uniqueId).Match(
            styleChoice => UpdateCommand(styleChoice, request),
            () => CreateCommand(styleDefinition, request))
            .Bind(func);
        });
    }

    /// <summary>
    /// Walks from the check's rules to the empty group to the choice with that id. None at any
    /// level means not found.
    /// </summary>
    private Option<StyleChoice> FindChoice(StyleDefinition styleDefinition, CheckId checkId, StyleUniqueId uniqueId)
    {
      var rules = styleDefinition.Rules;
      return rules.Find(checkId).Bind(styleRules => styleRules.Choices.Find(StyleChoiceGroup.Empty)).Bind(choices => choices.Find(choice => choice.UniqueId == uniqueId));
    }

    private Either<Failure, StyleCommand> UpdateCommand(StyleChoice styleChoice, StyleChoiceRequest request)
    {
      bool hasChanged;
      // Term matching ignores case. When the requested find and replace terms are both already
      // present, only a change to the case-sensitive flag counts as a change. For example, an
      // existing "colour"→"color" choice and a request for "Colour"→"color" with the same flag
      // gives hasChanged false, and validation is skipped.
      if (styleChoice.SearchTerms.Select(v => v.Value.ToLower()).Any(v => v == request.TextToFind.Value.ToLower()) &&
          styleChoice.ReplaceTerms.Select(v => v.Value.ToLower()).Any(v => v == request.TextToReplace.Value.ToLower()))
        hasChanged = !styleChoice.CaseSensitiveFind.Equals(request.CaseSensitiveFind);
      else
        hasChanged = true;

      // The rebuilt choice keeps the old except terms, Ignore, Hidden, detailed explanation and
      // UniqueId, so an update never changes them even when the ignore argument differs.
      var styleChoice1 = UpdateStyleChoice(styleChoice, request);
      var checkId1 = request.CheckId;
      if (hasChanged)
        return ValidateChange(checkId1, styleChoice1)
          .Bind(_ => Right<Failure, StyleCommand>(new UpdateStyleChoiceCommand(styleId, checkId1, StyleChoiceGroup.Empty, styleChoice1)));

      // An unchanged choice still produces an update command, just without validation.
      return Right<Failure, StyleCommand>(new UpdateStyleChoiceCommand(styleId, checkId1, StyleChoiceGroup.Empty, styleChoice1));
    }

    /// <summary>
    /// The old search and replace lists are replaced by single-item lists holding the requested
    /// terms.
    /// </summary>
    private static StyleChoice UpdateStyleChoice(StyleChoice old, StyleChoiceRequest request) =>
      new StyleChoice(List(request.TextToFind), List(request.TextToReplace), request.StyleNotes,
        request.CaseSensitiveFind, false, old.ExceptTerms, old.Ignore, request.AdditionalNotes, old.Hidden, old.DetailedExplanation, old.UniqueId);

    /// <summary>
    /// The order is duplicate check, then validation, then command. A Left from either step stops
    /// the chain, so no create command is built.
    /// </summary>
    private Either<Failure, StyleCommand> CreateCommand(StyleDefinition styleDefinition, StyleChoiceRequest request)
    {
      return TermsAlreadyExist(styleDefinition.Rules, request.CheckId, request.TextToFind, request.TextToReplace)
        .Bind(_ => ValidateChange(request.CheckId, NewStyleChoice(styleDefinition, request)))
        .Bind(choice => Right<Failure, StyleCommand>(new CreateStyleChoiceCommand(styleId, request.CheckId, StyleChoiceGroup.Empty, choice)));
    }

    /// <summary>
    /// The unique id is taken from the definition's GetNextUID.
    /// </summary>
    private static StyleChoice NewStyleChoice(StyleDefinition styleDefinition, StyleChoiceRequest request) =>
      new StyleChoice(List(request.TextToFind), List(request.TextToReplace), request.StyleNotes,
        request.CaseSensitiveFind, false, ExceptTerms.Empty, request.Ignore, request.AdditionalNotes, false,
        DetailedExplanation.Empty, StyleUniqueId.New(styleDefinition.GetNextUID()));

    /// <summary>
    /// A check id with no matching test falls back to an UnimplimentedTest built for that id, and
    /// its validation result is flattened into an Either.
    /// </summary>
    private Either<Failure, StyleChoice> ValidateChange(CheckId m, StyleChoice s)
    {
      var check = m.GetPerfectItTest();
      return check.IfNone(new UnimplimentedTest(CheckType.Empty.With(m))).Validate(s).ToFlatEither<StyleChoice>();
    }

    /// <summary>
    /// Searches the choices of every group under the check, not only the empty group. A check with
    /// no rules yet counts as having no duplicates.
    /// </summary>
    public Either<Failure, Unit> TermsAlreadyExist(Map<CheckId, StyleRules> styleRules, CheckId checkId,
      SearchTerm searchTerm, ReplaceTerm replaceTerm)
    {
      var rulesOption = styleRules.Find(checkId);
      return rulesOption.Match(
        rules => TermsExist(toList(rules.Choices.Values.SelectMany(choices => choices)), searchTerm, replaceTerm) ? Left<Failure, Unit>(new ExistingFindAndReplaceTermsException(searchTerm, replaceTerm)) : Unit.Default,
        () => Unit.Default);
    }

    /// <summary>
    /// A choice conflicts when its find terms contain the requested find term or its replace terms
    /// contain the requested replace term, ignoring case. One shared term is enough: a request
    /// "Judgement"→"x" clashes with an existing "judgement"→"judgment".
    /// </summary>
    protected virtual bool TermsExist(Lst<StyleChoice> choices, SearchTerm textToFind, ReplaceTerm textToReplace)
    {
      return choices.Any(c =>
      {
        var lowerFinds = c.SearchTerms.Select(s => ((string) s).ToLower()).ToList();
        var lowerReplacements = c.ReplaceTerms.Select(s => ((string) s).ToLower()).ToList();

        return lowerFinds.Contains(((string) textToFind).ToLower()) ||
               lowerReplacements.Contains(((string) textToReplace).ToLower());
      });
    }

    public Either<Failure, StyleUniqueId> Delete(CheckId checkId, StyleUniqueId uniqueId)
    {
      // Null or empty ids fail early, before any command is built.
      if (uniqueId == null || uniqueId == StyleUniqueId.Empty)
        return new Failure(LanguageCodes.NullArgument);

      // On success the deleted id is returned, not the service's result.
      return styleService
        .ProcessCommand(styleService.NewDeleteStyleChoiceCommand(styleId, checkId, uniqueId)).Map(m => uniqueId);
    }

    /// <summary>
    /// Holds the AddOrUpdate arguments together so the update and create paths read the same
    /// values.
    /// </summary>
    private sealed class StyleChoiceRequest
    {
      public StyleChoiceRequest(CheckId checkId, SearchTerm textToFind, ReplaceTerm textToReplace,
        bool caseSensitiveFind, StyleInstructions styleNotes, StyleAnnotations additionalNotes, bool ignore)
      {
        this.CheckId = checkId;
        this.TextToFind = textToFind;
        this.TextToReplace = textToReplace;
        this.CaseSensitiveFind = caseSensitiveFind;
        this.StyleNotes = styleNotes;
        this.AdditionalNotes = additionalNotes;
        this.Ignore = ignore;
      }

      public CheckId CheckId { get; }

      public SearchTerm TextToFind { get; }

      public ReplaceTerm TextToReplace { get; }

      public bool CaseSensitiveFind { get; }

      public StyleInstructions StyleNotes { get; }

      public StyleAnnotations AdditionalNotes { get; }

      public bool Ignore { get; }
    }
  }
}
