/*
 * Builds a filter expression from an editor mode, search text and an optional check or group
 * value. The search text is escaped by a helper, and the mode then picks which columns are tested
 * with "contains", joined by "or". When a check or group filter applies, that clause is wrapped
 * with a CheckId or CheckGroupId condition. Entry, exit and failure are traced with timestamps.
 */
namespace TorvoTor.PerfectIt.StyleSheetEditor.Services
{
	using System;
	using System.Text;

	using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
	using EditorMode = TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.EditorMode;
	using TorvoTor.PerfectIt.Core.DataTypes;
	using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
	using TorvoTor.Logging.NLog.Tracer.Adapters;
	public static class SearchService
	{
		#region Private Fields
		static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(SearchService));
		#endregion

		public static string SearchQueryBuilder(EditorMode editorMode, string search, string checkOrGroupValue = "")
		{
			logger.TraceEnter("Starting {methodName} with {editorMode} {search} {checkOrGroupDropDownValue} ", editorMode, search, checkOrGroupValue);

			long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();

			string result;

			try
			{
				search = StyleSheetEditorDataTableHelper.EscapeQueryCharacterValues(search);

				var sb = new StringBuilder();

				// The filter applies unless the helper reports the value as empty or as the
				// all-checks choice.
				bool hasCheckFilter = StyleSheetEditorValidationHelper.IsChecksDropdownValueEmptyOrAllChecks(checkOrGroupValue) is false;

				if (hasCheckFilter)
				{
					// Leading spaces are dropped and single quotes doubled so the value stays
					// inside its quoted literal, e.g. " O'Neil" becomes "O''Neil".
					checkOrGroupValue = checkOrGroupValue.TrimStart().Replace("'", "''");
					switch (editorMode)
					{
						case EditorMode.styleFindReplace:
						case EditorMode.styleExcludeWords:
						case EditorMode.styleWildcards:
							// Opens two parentheses that the "))" appended further down closes.
							sb.Append("(CheckId contains '" + checkOrGroupValue + "' and (");
							break;
						case EditorMode.stylePrefixes:
						case EditorMode.styleItalics:
						case EditorMode.styleSuperscripts:
							sb.Append("(CheckGroupId contains '" + checkOrGroupValue + "' and (");
							break;
					}
				}
				switch (editorMode)
				{
					case EditorMode.styleFindReplace:
						sb.Append("Id contains '" + search + "' or Find contains '" + search + "' or Replace contains '" + search + "'");
						break;
					case EditorMode.styleWildcards:
						sb.Append("Id contains '" + search + "' or Old contains '" + search + "' or New contains '" + search + "' or Description contains '" + search + "'");
						break;
					case EditorMode.styleExcludeWords:
						sb.Append("Id contains '" + search + "'");
						break;
					case EditorMode.stylePrefixes:
					case EditorMode.styleItalics:
					case EditorMode.styleSuperscripts:
						sb.Append("Text contains '" + search + "' or Description contains '" + search + "' or Example contains '" + search + "'");
						break;
				}

				// With styleExcludeWords, search "abc" and check "C1", the result is "(CheckId
				// contains 'C1' and (Id contains 'abc'))".
				if (hasCheckFilter && sb.Length > 0)
				{
					sb.Append("))");
				}

				result = sb.ToString().Trim();
			}
			catch (Exception ex)
			{
				logger.TraceLeave("Failed -- {ex}", startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), ex);
				// Rethrows the same exception after tracing it, keeping its original stack trace.
				throw;
			}

			logger.TraceLeave("Completed", startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), result);

			return result;
		}
	}
}
