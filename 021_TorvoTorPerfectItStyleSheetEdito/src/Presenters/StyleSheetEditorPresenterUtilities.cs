using System;
using System.Collections.Generic;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.Extensions;
using TorvoTor.PerfectIt.StyleSheetEditor.Transforms;
using LanguageExt;
using static LanguageExt.Prelude;
using Unit = LanguageExt.Unit;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
	/// <summary>
	/// Support functions for the Style Sheet Editor presenter
	/// </summary>
	public static class StyleSheetEditorPresenterUtilities
	{
		#region Fields

		private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleSheetEditorPresenterUtilities));

		#endregion Fields
		
		#region Methods

		/// <summary>
		/// For the given check ID, determines whether the specified text to replace is valid in the context of a custom search
		/// </summary>
		public static Either<Failure, CheckId> CheckInvalidReplaceTerm(CheckId checkId, String textToReplace)
		{
			if ((checkId == CheckTypes.WarningWords.Id) || (checkId == CheckTypes.EditorialComments.Id))
			{
				if (!String.IsNullOrWhiteSpace(textToReplace))
				{
					return checkId;
				}

				return Failure.New($"A term must be entered in the '{Properties.Resources.ReplaceWithTermHintText}' textbox", FailureType.EmptyTextbox);
			}

			// Wildcard checks accept any replacement text, including a blank or null one.
			if (checkId == CheckTypes.Wildcards.Id)
			{
				return checkId;
			}

			// For every other check, null, empty and whitespace-only text all count as blank and
			// are rejected.
			if (String.IsNullOrWhiteSpace(textToReplace))
			{
				return Failure.New($"A term must be entered in the '{Properties.Resources.TermReplaceHintText}' textbox", FailureType.EmptyTextbox);
			}

			// On success the caller gets back the same check ID it passed in.
			return checkId;
		}

		/// <summary>
		/// For the given check ID, determines whether the specified text to find is valid in the context of a custom search
		/// </summary>
		public static Either<Failure, Unit> CheckInvalidSearchTerm(CheckId checkId, String textToFind)
		{
			// for cap of phrases or confused words, check that it is not blank
			if ((checkId == CheckTypes.CapOfPhrases.Id) || (checkId == CheckTypes.ConfusedWords.Id))
			{
				if (!String.IsNullOrWhiteSpace(textToFind))
				{
					return Unit.Default;
				}

				return Failure.New($"A term must be entered in the '{Properties.Resources.SearchTermHintText}' textbox", FailureType.EmptyTextbox);
			}

			// For all other checks the search term must not be null, empty or whitespace-only.
			if (String.IsNullOrWhiteSpace(textToFind))
			{
				return Failure.New($"A term must be entered in the '{Properties.Resources.TermFindHintText}' textbox", FailureType.EmptyTextbox);
			}

			return Unit.Default;
		}

		/// <summary>
		/// Sets a default style preparer function before being sent to the view
		/// </summary>
		public static readonly Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> DefaultStylePreparer =
			me => Right(CustomStyleReturnStateCon.NoStyleChange(me));

		/// <summary>
		/// Fetches the StyleItems for a given style and does any required transforms
		/// </summary>
		/// <param name="styleId">The style we're looking for</param>
		/// <param name="checkId">The CheckId if we want to fetch the items for a specific wildcard</param>
		/// <returns>Success or error</returns>
		public static Either<Failure, (IEnumerable<StyleItemViewModel> StyleItems, StyleDefinition StyleDef)> FetchStyleItems(this IStyleReaderService styleService, StyleId styleId, CheckId checkId = null)
		{
			// Each transform runs on the output of the one before it, and only if every earlier
			// step succeeded; the first failure from reading the style or from any transform is
			// what the caller gets.
			var styleDefinition = from r in styleService.GetStyleAsEither(styleId)
			                      from t in IncludeSkipAbbreviationsInTablesTransform.Transform(r)
			                      from u in IncludeSkipAbbreviationsInTableBoxFigureTitlesTransform.Transform(t)
			                      from v in IncludeSkipAbbreviationsInTwoFormsInTablesTransform.Transform(u)
			                      from w in IncludeSkipAbbreviationsInTwoFormsInTableBoxFigureTitlesTransform.Transform(v)
			                      from x in IncludeEllipsesOptionsTransform.Transform(w)
			                      select x;

			// The mapping runs only on success, so a failure passes through unchanged and no list
			// items are built.
			return styleDefinition.Map(m =>
			{
				// A null check ID fetches items for every rule; otherwise only the items for the
				// given check are built.
				var styleItems = checkId == null ? m.Rules.ToStyleItems() : m.Rules.ToStyleItems(checkId);

				return (StyleItems: styleItems, StyleDef: m);
			});
		}

		#endregion Methods
	}
}
