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
    public class TableTitlesConsistency : TableHeaders
    {
        public TableTitlesConsistency() : base(Configuration.CheckTypes.TableTitlesConsistency) { }

		/// <summary>
		/// The logger is static and named after this type, so trace output from every instance is
		/// grouped under TableTitlesConsistency.
		/// </summary>
		private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(TableTitlesConsistency));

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

			// The instruction is the same for every issue. It comes from the check type, and the
			// location index and words are only traced.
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

			// Each main location gives one line. An issue with no main locations yields an empty
			// summary.
			for (var i = 0; i < textResult.MainLocations.Count; i++)
			{
				// The loop index i goes into the short phrase format, so the first title is
				// numbered 0. A format string with no {0} placeholder leaves the index out.
				sb.Append(textResult.MainLocations[i].OriginalText)
					.AppendFormat(Phrases.strPhraseUsedManyTimesShort, i)
					// Should use that environment's newline chars.
					.AppendLine();
			}

			// The result ends with a newline whenever at least one location was listed.
			var result = sb.ToString();

			Log.TraceLeave(result);
			return result;
		}
    }
}
