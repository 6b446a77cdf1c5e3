using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace PerfectIt.Models
{
	/// <summary>
	/// Results of one check, kept between runs and mirrored to the legacy TestData format.
	/// </summary>
	public class CheckDataModel
	{
		#region Results Grid Variables

		public string docTextForRegex { get; set; }
		public bool logOfFix { get; set; }
		public string[,] arrReverseListBoxCurrentText { get; set; }
		public string[,] arrMainListBoxCurrentText { get; set; }
		/// <summary>
		/// Word ranges are excluded from JSON because they point into the live document and cannot
		/// be restored from text.
		/// </summary>
		[JsonIgnore]
		public Range[,] arrMainMatches { get; set; }
		[JsonIgnore]
		public Range[,] arrReverseRanges { get; set; }
		public int[,] arrExtraCountResults { get; set; }
		[JsonIgnore]
		public Range[,] arrExtraMainMatches { get; set; }
		[JsonIgnore]
		public Range[,] arrExtraReverseRanges { get; set; }
		public int[,] arrResultsCount { get; set; }
		public string[,] arrResultsString { get; set; }
		/// <summary>
		/// Not carried by the TestData conversions, so it is lost on a round trip through the
		/// legacy format.
		/// </summary>
		public int[,] arrCountResultsClassic { get; set; }
		public string ErrorLog { get; set; }
		public string RegexPattern { get; set; }
		public bool HitError { get; set; }
		public string[,] arrCommentText { get; set; }
		public string[,] arrMainFixWords { get; set; }
		public int[,] arrCountResultsForTable { get; set; }
		public string[,] arrStringResultsForTable { get; set; }
		#endregion
		public StyleResults StyleResults { get; set; }
		public AppTestType AppType { get; set; }
		public CheckType TestType { get; set; }
		public CheckRunType CheckRunType { get; set; }
		public FixData FixData { get; set; }

		/// <summary>
		/// The number of results the check found in all: the counts of its result rows added up;
		/// 0 before the check has counts.
		/// </summary>
		public int intCountTotal => arrResultsCount == null ? 0 : Enumerable.Range(0, arrResultsCount.GetLength(0)).Sum(i => arrResultsCount[i, 0]);
		/// <summary>
		/// The result rows skipped because they were filtered to blank.
		/// </summary>
		public List<int> skippedWithBlank { get; set; } = new List<int>();
		public int[,] arrResultLocations { get; set; }
		public string[,] arrResultsStringFixString { get; set; }
		public string[,] arrResultsStringAlternate { get; set; }
		public int[,] intCaseQuestion { get; set; }
		/// <summary>
		/// The check's matches; null until the check fills them.
		/// </summary>
		[JsonIgnore]
		public List<Range> matches { get; set; }
		/// <summary>
		/// The findings of the check whose locations get comments, by kind; null until the check
		/// fills them.
		/// </summary>
		public List<TermCase> termsToCheck { get; set; }
		public List<RegExFormula> regExps { get; set; }
		public List<Acronyms> abbreviationsToCheck { get; set; }
		public List<Prefix> hyphenBase { get; set; }
	}
}
