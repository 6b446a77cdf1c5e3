using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;

namespace PerfectIt.Models
{
    /// <summary>
    /// Holds one check's state between runs. The string and count arrays are copied to and from
    /// TestData by the extension helpers, while FixData, CheckRunType and the Word Range arrays
    /// live only here.
    /// </summary>
    public class CheckDataModel
    {
		/// <summary>
		/// This is a string containing all the text in the document.
		/// </summary>
		public string docTextForRegex { get; set; }

        /// <summary>
        /// Set to TRUE if you want to see if a fix worked.
        /// </summary>
        public bool logOfFix { get; set; }

		/// <summary>
		///     This 2D array keeps track of what is currently shown in the reverse lookups list box.
		/// </summary>
		public string[,] arrReverseListBoxCurrentText { get; set; }

		/// <summary>
		///     This 2D array keeps track of what is currently shown in the ListBox, just in case
		///     user filters, reorders etc.
		/// </summary>
		public string[,] arrMainListBoxCurrentText { get; set; }

        /// <summary>
        /// Will be set to the number of extra results that did not appear in the list, only in the count.
        /// </summary>
        public int[,] arrExtraCountResults { get; set; }

        /// <summary>
        /// Number of items found in each check. E.g. [someLoop,0] is the number of times some sequence of words was found in the document.
        /// </summary>
        public int[,] arrResultsCount { get; set; }

        /// <summary>
        /// This 2D array is a broadly universal one that will be filled by the check when a check is run.
        /// [0] is the "case" that was used if it's a general array check and [1] is an item in that case.
        /// </summary>
        public string[,] arrResultsString { get; set; }

		/// <summary>
		///    Log of any errors from all checks.
		/// </summary>
		public string ErrorLog { get; set; }

        /// <summary>
        /// Final regex pattern.
        /// </summary>
        public string RegexPattern { get; set; }

        /// <summary>
        /// This is used to set the taskpane to give more details if an error has been found.
        /// </summary>
        public bool HitError { get; set; }

        /// <summary>
        /// Comment text for each comment that will be inserted.
        /// </summary>
        public string[,] arrCommentText { get; set; }

        /// <summary>
        /// Main text to fix e.g. hyphenated version will be inserted.
        /// </summary>
        public string[,] arrMainFixWords { get; set; }

        /// <summary>
        /// Counts to show the proof of what was found.
        /// </summary>
        public int[,] arrCountResultsForTable { get; set; }

        /// <summary>
       /// Array of strings and arrays of strings to put at final table of potential issues.
       /// </summary>
        public string[,] arrStringResultsForTable { get; set; }

        /// <summary>
        /// The style results that will be passed to the check.
        /// </summary>
        public StyleResults StyleResults { get; set; }

        /// <summary>
        /// This is to distinguish apps that come from base App events such as sectionStart/End.
        /// </summary>
        public AppTestType AppType { get; set; }

        /// <summary>
        /// The current check type, e.g. spelling.
        /// </summary>
        public CheckType TestType { get; set; }

        /// <summary>
        /// Tracks whether it's running multiple audits or a single file.
        /// </summary>
        public CheckRunType CheckRunType { get; set; }

        /// <summary>
        /// Data regarding fixes, and where they came from (for logging).
        /// </summary>
        public FixData FixData { get; set; } = new FixData();

        /// <summary>
        /// All the matches in full, made when the first search is made and used in all subsequent searches.
        /// </summary>
        public Microsoft.Office.Interop.Word.Range[,] arrMainMatches { get; set; }

        /// <summary>
        /// Ranges for the reverse lookup.
        /// </summary>
        public Microsoft.Office.Interop.Word.Range[,] arrReverseRanges { get; set; }

        /// <summary>
        /// This contains matches in full that did not appear in the table, e.g. when there are more than 50 results.
        /// </summary>
        public Microsoft.Office.Interop.Word.Range[,] arrExtraMainMatches { get; set; }

        /// <summary>
        /// Reverse lookup ranges that did not appear in the table.
        /// </summary>
        public Microsoft.Office.Interop.Word.Range[,] arrExtraReverseRanges { get; set; }

        /// <summary>
        /// Used to pass back important results for dual regex searches, etc.
        /// </summary>
        public int[,] arrCountResultsClassic { get; set; }
    }
}
