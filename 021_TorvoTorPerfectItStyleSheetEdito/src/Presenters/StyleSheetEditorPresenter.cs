/*
 * Loads a style by id through the service and converts its rules into style items, optionally for
 * a single check.
 */
using System.Collections.Generic;

using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;

using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
	public static class StyleSheetEditorPresenter
	{
		public static Either<Failure, IEnumerable<StyleItem>> FetchStyleItems(
			this IStyleReaderWriterService styleService,
			StyleId styleId,
			CheckId checkId = null) =>
				styleService.GetStyleAsEither(styleId)
				.Bind(style => FetchStyleItems(style, checkId));

		/// <summary>
		/// A null check id uses the unfiltered conversion, and any other id is passed on to the
		/// conversion. Both branches return Right, so any Left comes from loading the style.
		/// </summary>
		private static Either<Failure, IEnumerable<StyleItem>> FetchStyleItems(StyleDefinition style, CheckId checkId) =>
			checkId != null
				? Right<Failure, IEnumerable<StyleItem>>(style.Rules.ToStyleItems(checkId))
				: Right<Failure, IEnumerable<StyleItem>>(style.Rules.ToStyleItems());
	}

}
