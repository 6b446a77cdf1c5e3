namespace TorvoTor.PerfectIt.Core.Checks.Tables
{
    using System;
	using System.Linq;
	using TorvoTor.Logging;
	using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.Core.DataTypes;
	using TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;
	using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;

	/// <summary>
	/// This class determines whether tables/figures are formatted as per the stylesheet
	/// </summary>
	[Serializable()]
    public class TableTitlesMissing : TableHeaders
    {
        public TableTitlesMissing() : base(Configuration.CheckTypes.TableTitlesMissing) { }

		/// <summary>
		/// The logger is static and named after this type, so trace output from every instance is
		/// grouped under TableTitlesMissing.
		/// </summary>
		private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(TableTitlesMissing));

		/// <summary>
		/// Provide the string for the button in the Details panel which allows users to try to fix the issue.
		/// </summary>
		/// <param name="locationType">The type of location which has the issue open</param>
		/// <param name="draftData">The data about the draft</param>
		/// <param name="textResult">The result of the perfectIt analysis about this text section, plus the text itself.</param>
		/// <param name="oldWord">The old string / regex to be replaced</param>
		/// <param name="fixWord">The string to replace the search string</param>
		/// <returns>The description of the results of the check about the specific results. Never return null.</returns>
		public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
		{
			Log.TraceEnter(locationType, draftData, textResult, oldWord, fixWord);

			// An empty string rather than null keeps the documented promise never to return null.
			var result = string.Empty;

			Log.TraceLeave(result);
			return result;
		}


		/// <summary>
		/// Provide the instruction text for this check's current results.
		/// </summary>
		/// <param name="locationType">The type of location which has the issue open</param>
		/// <param name="locationIndex">The index of the big current issue - the index is used to access the word.</param>
		/// <param name="draftData">The data about the draft</param>
		/// <param name="textResult">The result of the perfectIt analysis about this text section, plus the text itself.</param>
		/// <param name="oldWord">The old string / regex to be replaced</param>
		/// <param name="fixWord">The string to replace the search string</param>
		/// <returns>The instruction of the results of the check about the specific results. Never return null.</returns>
		public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
		{
			Log.TraceEnter(locationType, locationIndex, draftData, textResult, oldWord, fixWord);

			var result = CheckType.WorkingAreaDescription;

			Log.TraceLeave(result);
			return result;
		}


		/// <summary>
		/// the main info for the shortened form
		/// </summary>
		/// <param name="textResult">The results of the check to be converted into a summary</param>
		/// <returns>A string detailing the summary</returns>
		public override string GetResultSummaryString(Issue textResult)
		{
			Log.TraceEnter(textResult);

			var sb = new System.Text.StringBuilder();
			// The two word lists are joined into one string and searched as a single block. A word
			// is only found when it sits between newline characters.
			var strWordsInTablesAndFigures = Phrases.strWordsForTable + Phrases.strWordsForFigure;

			for (var i = 0; i < textResult.MainLocations.Count; i++)
			{
				var location = textResult.MainLocations[i];
				sb.Append(location.OriginalText);

				// Titles that are null or empty are appended as they are and never marked as
				// spelled out.
				if (!string.IsNullOrEmpty(location.OriginalText))
				{
					// Split() with no arguments splits on whitespace. strWords[0] is empty when
					// the title starts with whitespace.
					var strWords = location.OriginalText.Split();

					// The first word is upper-cased and wrapped in newlines so it only matches a
					// whole entry in the list. For example, "Table 3" matches only if "\nTABLE\n"
					// occurs in the list. A first word not found in the list is treated as spelled
					// out.
					if (strWordsInTablesAndFigures.IndexOf("\n" + strWords[0].ToUpper() + "\n") == -1)
					{
						sb.Append(" (spelled out)");
					}
				}

				// The index i is zero-based, as in TableTitlesConsistency. That keeps the
				// numbering the same across both checks.
				sb.AppendFormat(Phrases.strPhraseUsedManyTimesShort, i)
					// Should use that environment's newline chars.
					.AppendLine();
			}

			var result = sb.ToString();

			Log.TraceLeave(result);
			return result;
		}
	}
}
