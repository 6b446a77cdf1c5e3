using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;

using LanguageExt;

using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
	public class WildCardStyleSheetEditorPresenter : AlwaysFindStyleSheetEditorPresenter
	{
		#region Constructors

		public WildCardStyleSheetEditorPresenter(IStyleService styleService, StyleId styleId)
			: base(styleService, styleId)
		{
		}

		#endregion

		#region Functions

		/// <summary>
		/// Null optional arguments are passed to the base unchanged.
		/// </summary>
		public Either<Failure, StyleChoice> AddOrUpdate
		(
			CheckType checkType,
			SearchTerm textToFind,
			ReplaceTerm textToReplace,
			StyleUniqueId uniqueId = null,
			StyleComment styleNotes = null,
			StyleNotes wildCardDescriptions = null
		)
		{
			// Validation runs first; a failure short-circuits the Bind, so the base AddOrUpdate is
			// never called for a rejected check kind.
			return validateCheckType(checkType)
				.Bind(validCheckType => base.AddOrUpdate(validCheckType, textToFind, textToReplace, uniqueId, styleNotes, wildCardDescriptions));
		}

		private Either<Failure, CheckType> validateCheckType(CheckType checkType)
		{
			// Only wildcard and auto-fix kinds are accepted here; any other kind becomes a
			// failure.
			if (checkType != CheckTypes.Wildcards && checkType != CheckTypes.AutoFix)
				return new Failure(__(nameof(checkType)).ɪs.NOT_DEFINED);

			return checkType;
		}

		#endregion
	}
}
