/*
 * Limits style sheet entries to the wildcard and auto-fix check types, then passes valid requests
 * to the inherited AddOrUpdate with the check type's Id and false for its fourth argument.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;

using LanguageExt;

using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
	public class WildCardStyleSheetEditorPresenter : AlwaysFindStyleSheetEditorPresenter
	{
		#region Constructors

		public WildCardStyleSheetEditorPresenter(IStyleReaderWriterService styleService, StyleId styleId)
			: base(styleService, styleId)
		{
		}

		#endregion

		#region Functions

		public Either<Failure, StyleChoice> AddOrUpdate
		(
			CheckType checkType,
			SearchTerm textToFind,
			ReplaceTerm textToReplace,
			StyleUniqueId uniqueId = null,
			StyleInstructions styleNotes = null,
			StyleAnnotations wildCardDescriptions = null
		)
		{
			// Bind makes the base call only when validation succeeds, so a Failure is returned
			// unchanged and nothing is added or updated.
			return validateCheckType(checkType)
				.Bind(validCheckType => base.AddOrUpdate(validCheckType.Id, textToFind, textToReplace, false, uniqueId, styleNotes, wildCardDescriptions));
		}

		private Either<Failure, CheckType> validateCheckType(CheckType checkType)
		{
			// Any check type other than these two gives a Failure instead of an exception.
			if (checkType != CheckTypes.Wildcards && checkType != CheckTypes.AutoFix)
				return new Failure($"{nameof(checkType)} is not defined");

			// The implicit conversion wraps the value as the Right case.
			return checkType;
		}

		#endregion
	}
}
