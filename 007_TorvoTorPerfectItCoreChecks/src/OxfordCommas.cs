using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.Spelling;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Oxford (serial) commas: lists of three or more items ended both with and without a comma
    /// before "and" in the same document. Column 0 holds the form without the comma, column 1
    /// the form with it.
    /// </summary>
    public class OxfordCommas : PerfectItTest
    {
        private const string WithoutComma = " and";
        private const string WithComma = ", and";

        // The last "and" of a list: one item and a comma, then up to three words before it.
        private const string ListEndPattern = @"(?<=\b[\w-]+, (?:[\w-]+ ){0,2}[\w-]+)(, and| and)(?= [\w-])";

        public OxfordCommas() : base(CheckTypes.OxfordComma)
        {
        }

        public OxfordCommas(ISpellingService spellingService) : this()
        {
        }

        public string GetInitialList(ref string[,] arrString, ref int[,] arrInt)
        {
            var matches = Regex.Matches(InputText ?? string.Empty, ListEndPattern).Cast<Match>().ToList();
            UpdateProgress(0, matches.Count);
            var withComma = matches.Count(i => i.Value == WithComma);
            var withoutComma = matches.Count - withComma;

            if (withComma == 0 || withoutComma == 0)
                return string.Empty;

            arrString = new string[1, 2];
            arrInt = new int[1, 2];
            arrString[0, 0] = WithoutComma;
            arrString[0, 1] = WithComma;
            arrInt[0, 0] = withoutComma;
            arrInt[0, 1] = withComma;
            return ListEndPattern;
        }

        /// <summary>
        /// A list end without the comma gets one; a list end with the comma loses it.
        /// </summary>
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue issue, string oldWord, int locationIndex)
        {
            return oldWord.StartsWith(",") ? oldWord.Substring(1) : "," + oldWord;
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue issue, string oldWord, string fixWord)
        {
            return fixWord;
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue issue, string oldWord, string fixWord)
        {
            return string.Empty;
        }

        public override string GetResultSummaryString(Issue issue)
        {
            return $"Lists without an Oxford comma ({issue.MainLocationsCount}) and with one ({issue.ReverseLocationsCount}).";
        }
    }
}
