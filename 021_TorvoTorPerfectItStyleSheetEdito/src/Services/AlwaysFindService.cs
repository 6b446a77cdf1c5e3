/*
 * Adds, updates and deletes single find-and-replace choices inside a style through a style
 * reader-writer service. Each public operation loads the style by id and passes it to a preparer
 * function, which yields a CustomStyleReturnState. If that state is an ExistingCustomStyle, the
 * operation returns it with an empty result and sends no command. Otherwise it builds a create,
 * update or delete command, sends that command to the same service and reports the affected group
 * and choice. Any Left along this chain stops the remaining steps and is returned as the result.
 */
using System;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.Utilities;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.UnitsOfMeasure;
using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckIdExtensions;
using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes;
using static TorvoTor.PerfectIt.DataTypes.Checks.CheckType;
using static TorvoTor.PerfectIt.DataTypes.Styles.Commands.StyleCommandCon;
using static TorvoTor.PerfectIt.Styles.DataTypes.Extensions.StyleDefinitionExtensions;
using static TorvoTor.PerfectIt.Styles.DataTypes.StylesFailure;
using static TorvoTor.PerfectIt.Styles.Helpers.StyleServiceExtensions;
using static TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnStateExtensions;
using static TorvoTor.Utilities.EitherHelpers;
using static LanguageExt.List;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Services
{
	public class AlwaysFindService
	{
		#region Constructor

		/// <summary>
		/// A null preparer is replaced with the presenter utilities' default preparer, so
		/// stylePreparer is never null after construction.
		/// </summary>
		public AlwaysFindService(IStyleReaderWriterService styleService, Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> preparer = null)
		{
			this.styleService = styleService;
			this.stylePreparer = preparer ?? StyleSheetEditorPresenterUtilities.DefaultStylePreparer;
		}

		#endregion

		/// <summary>
		/// Fills in defaults before delegating. An omitted uniqueId becomes a freshly generated id,
		/// which is then looked up like any other id. Null instructions and annotations become
		/// their Empty values.
		/// </summary>
		public Either<Failure, (CustomStyleReturnState returnState, Option<StyleChoiceGroup> choiceGroup, StyleChoice styleChoice)> AddOrUpdate
		(StyleId styleId, CheckId checkId, SearchTerm searchTerm, Option<ReplaceTerm> replaceTerm, bool caseSensitiveFind, StyleUniqueId uniqueId = null,
			StyleChoiceGroup group = null, StyleInstructions instructions = null, StyleAnnotations annotations = null, bool ignore = false) =>
			AddOrUpdateInternal
			(styleId, checkId, searchTerm, replaceTerm, caseSensitiveFind, uniqueId ?? StyleUniqueId.New(), group, instructions ?? StyleInstructions.Empty,
				annotations ?? StyleAnnotations.Empty, ignore);

		private Either<Failure, (CustomStyleReturnState returnState, Option<StyleChoiceGroup> choiceGroup, StyleChoice styleChoice)> AddOrUpdateInternal
			(StyleId styleId, CheckId checkId, SearchTerm searchTerm, Option<ReplaceTerm> replaceTerm, bool caseSensitiveFind, StyleUniqueId uniqueId,
				StyleChoiceGroup group, StyleInstructions instructions, StyleAnnotations annotations, bool ignore)
		{
			return StyleServiceExtensions.GetStyleAsEither(this.styleService, styleId).Bind(this.stylePreparer).Bind(ProcessCommand);

			Either<Failure, (CustomStyleReturnState returnState, Option<StyleChoiceGroup> choiceGroup, StyleChoice styleChoice)> ProcessCommand(CustomStyleReturnState returnState)
			{
				// An existing custom style is returned untouched with no group and an empty
				// choice, and no command is processed for it.
				if (returnState is ExistingCustomStyle)
					return Right<Failure, (CustomStyleReturnState returnState, Option<StyleChoiceGroup> choiceGroup, StyleChoice styleChoice)>((returnState, Option<StyleChoiceGroup>.None, StyleChoice.Empty));

				var style = returnState.GetStyle();
				// This reassigns the captured outer parameter, so the lookup and both command
				// builders below see the resolved group rather than the caller's object.
				group = GetGroup(style, checkId, group);
				// The choice is matched by unique id within the check's group. A match produces an
				// update command, and no match produces a create command for a new choice.
				return StyleDefinition.choicesGroup(checkId, group).Get(style).Find(f => f.UniqueId == uniqueId)
					.Match(
						choice => CreateCommandForNonCustomStyle(style.Id, choice, checkId, group, searchTerm, replaceTerm, caseSensitiveFind, instructions, annotations),
						() => CreateCommandForCustomStyle(style, checkId, group, searchTerm, replaceTerm, caseSensitiveFind, instructions, annotations, ignore, uniqueId))
					.Bind(command => this.styleService.ProcessCommand(command).Map(_ => command switch
					{
						CreateStyleChoiceCommand create => (returnState, create.Group, create.Choice),
						UpdateStyleChoiceCommand update => (returnState, update.Group, update.Choice),
						_ => (returnState, Option<StyleChoiceGroup>.None, StyleChoice.Empty)
					}));
			}

			// A non-null group is swapped for the style's own group key with the same name, if one
			// exists for the check type. If no key matches, or the group lookup fails, the
			// caller's group is kept. A null group becomes StyleChoiceGroup.Empty.
			StyleChoiceGroup GetGroup(StyleDefinition style, CheckId checkId, StyleChoiceGroup group)
			{
				if (group != null)
				{
					var cheName = CheckTypes.GetById(checkId).IfNone(TorvoTor.PerfectIt.DataTypes.Checks.CheckType.Empty);
					return style.FindStyleChoiceGroups(cheName)
						.Map(f => f.Keys.Find(k => k.Name == group.Name))
						.Map(f => f.IfNone(group))
						.IfLeft(_ => group);
				}

				return StyleChoiceGroup.Empty;
			}

			Either<Failure, StyleCommand> CreateCommandForNonCustomStyle
			(StyleId styleId, StyleChoice choice, CheckId checkId, StyleChoiceGroup group, SearchTerm searchTerm, Option<ReplaceTerm> replaceTerm, bool caseSensitiveFind,
				StyleInstructions instructions, StyleAnnotations annotations)
			{
				// The rebuilt choice keeps the existing choice's other settings but holds exactly
				// one search term and either zero or one replace term.
				var choice1 = choice.With(List(searchTerm), replaceTerm.Match(f => List(f), () => Lst<ReplaceTerm>.Empty), instructions, caseSensitiveFind, false, Annotations: annotations);
				// When the existing choice already contains these terms with the same case
				// setting, the update is issued without re-running validation.
				if (SameTerms(choice, searchTerm, replaceTerm, caseSensitiveFind))
				{
					return StyleCommandCon.UpdateStyleChoiceCommand(styleId, checkId, group, choice1);
				}

				var result = ValidateTerm(checkId, choice1);

				return result.Bind<StyleCommand>(_ => StyleCommandCon.UpdateStyleChoiceCommand(styleId, checkId, group, choice1));
			}

			// A missing replace term always makes this false, so such edits are always validated.
			bool SameTerms(StyleChoice styleChoice, SearchTerm searchTerm, Option<ReplaceTerm> replaceTerm, bool caseSensitiveFind) =>
				styleChoice.SearchTerms.Contains(searchTerm) &&
				(replaceTerm.Match(replaceTerm1 => styleChoice.ReplaceTerms.Contains(replaceTerm1), () => false) &&
				 (styleChoice.CaseSensitiveFind == caseSensitiveFind));

			// For a new choice, the duplicate check runs first, then the new choice is validated.
			// A CreateStyleChoiceCommand is built only if both steps succeed.
			Either<Failure, StyleCommand> CreateCommandForCustomStyle
				(StyleDefinition style, CheckId checkId, StyleChoiceGroup group, SearchTerm searchTerm, Option<ReplaceTerm> replaceTerm, bool caseSensitiveFind,
					StyleInstructions instructions, StyleAnnotations annotations, bool ignore, StyleUniqueId uniqueId) =>
				TermsAlreadyExist(style.Rules, checkId, searchTerm, replaceTerm).Bind(f =>
					{
						var styleChoice = StyleChoice.New(List(searchTerm), replaceTerm.Match(r => List(r), () => Lst<ReplaceTerm>.Empty), instructions, caseSensitiveFind, false, ExceptTerms.Empty, ignore, annotations, false, DetailedExplanation.Empty, uniqueId);
						return ValidateTerm(checkId, styleChoice);
					}).Bind(validChoice => Right<Failure, StyleCommand>(new CreateStyleChoiceCommand(style.Id, checkId, group, validChoice)));

			Either<Failure, StyleChoice> ValidateTerm(CheckId checkId, StyleChoice styleChoice)
			{
				// When the check id has no test, an UnimplimentedTest built from an empty check
				// type stands in. The test's validation result is flattened into an Either.
				var result = checkId.GetPerfectItTest().IfNone(new UnimplimentedTest(CheckType.Empty.With(checkId))).Validate(styleChoice);

				return result.ToFlatEither();
			}
		}

		/// <summary>
		/// If the style has no rules for this check id, the terms cannot clash and the result is
		/// Right. Otherwise a match found by TermsExist yields the AlreadyHaveTerms failure.
		/// </summary>
		public Either<Failure, Unit> TermsAlreadyExist(Map<CheckId, StyleRules> styleRules, CheckId checkId, SearchTerm searchTerm, Option<ReplaceTerm> replaceTerm)
		{
			var foundStyleRules = styleRules.Find(checkId);
			return foundStyleRules.Match(f => this.TermsExist(f.Choices, searchTerm, replaceTerm) ? Left<Failure, Unit>(Failure.New(AlreadyHaveTerms)) : Right<Failure, Unit>(Unit.Default), () => Right<Failure, Unit>(Unit.Default));
		}

		/// <summary>
		/// A choice counts as a clash only if it has an equal search term, a replace term equal to
		/// the given optional one, and is not marked Ignore. Every group is scanned, not just the
		/// target group. Because the method is protected virtual, a derived class can replace this
		/// rule.
		/// </summary>
		protected virtual bool TermsExist(Map<StyleChoiceGroup, Lst<StyleChoice>> choices, SearchTerm searchTerm, Option<ReplaceTerm> replaceTerm)
		{
			return choices.Any(a => a.Item2.Any(TermExists));

			bool TermExists(StyleChoice f)
			{
				if (f.SearchTerms.Any(g => g == searchTerm))
					return f.ReplaceTerms.Any(g => g == replaceTerm) && !f.Ignore;

				return false;
			}
		}

		public Either<Failure, (CustomStyleReturnState returnState, StyleUniqueId uniqueId)> Delete(StyleId styleId, CheckId checkId, StyleUniqueId uniqueId, StyleChoiceGroup group = null)
		{
			// An empty unique id is rejected before the style is loaded. A null group becomes
			// StyleChoiceGroup.Empty directly, without the name lookup that AddOrUpdate performs.
			return uniqueId == StyleUniqueId.Empty ? Failure.New(CommandNotCustom) : DeleteInternal(styleId, checkId, uniqueId, group ?? StyleChoiceGroup.Empty);
		}

		private Either<Failure, (CustomStyleReturnState returnState, StyleUniqueId uniqueId)> DeleteInternal(StyleId styleId, CheckId checkId, StyleUniqueId uniqueId, StyleChoiceGroup group)
		{
			return styleService.GetStyleAsEither(styleId).Bind(this.stylePreparer).Bind(DeleteCommand);

			Either<Failure, (CustomStyleReturnState returnState, StyleUniqueId uniqueId)> DeleteCommand(CustomStyleReturnState returnState)
			{
				// As in AddOrUpdate, an existing custom style is returned without sending a
				// command, paired with StyleUniqueId.Empty.
				if (returnState is ExistingCustomStyle)
					return Right<Failure, (CustomStyleReturnState returnState, StyleUniqueId uniqueId)>((returnState, StyleUniqueId.Empty));

				var style = returnState.GetStyle();
				var result = style.FindStyleChoices(checkId, group);
				// A failed group lookup, or the CannotFindStyleChoices failure for an unknown id,
				// stops the chain before any command is sent. On success, the return state is
				// refreshed with the service's result and paired with the deleted id.
				return
						result.Bind(list => list.Find(f => f.UniqueId == uniqueId).ToEither(CannotFindStyleChoices))
							.Map(choice => StyleCommandCon.DeleteStyleChoiceCommand(style.Id, checkId, group, choice))
							.Bind(command => this.styleService.ProcessCommand(command))
							.Map(f => (returnState.RefreshStyle(f), uniqueId));
			}
		}

		#region Class members

		/// <summary>
		/// These are the failure messages for a duplicate find-and-replace pair and for deleting
		/// with an empty unique id.
		/// </summary>
		private const string AlreadyHaveTerms = "The style already has these terms";
		private const string CommandNotCustom = "The command is not for a custom rule";

		protected readonly IStyleReaderWriterService styleService;
		/// <summary>
		/// Every operation uses this to turn the loaded StyleDefinition into a return state before
		/// deciding whether to act.
		/// </summary>
		private readonly Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> stylePreparer;

		#endregion Class members
	}
}
