using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks
{
    public static partial class SearchFunctions
    {
        /// <summary>
        /// The formatted runs of a found text: each run written "&lt;!format&lt;!text&lt;!format&lt;!"
        /// gives a row with the text (column 0) and its format (column 1).
        /// </summary>
        public static string[,] PatternFormats(string strOldWord)
        {
            var matches = Regex.Matches(strOldWord ?? string.Empty, "<!([^<]*)<!(.*?)<!\\1<!").Cast<Match>().ToList();
            var arrFormats = new string[matches.Count, 2];
            for (var i = 0; i < matches.Count; i++)
            {
                arrFormats[i, 0] = matches[i].Groups[2].Value;
                arrFormats[i, 1] = matches[i].Groups[1].Value;
            }
            return arrFormats;
        }

        /// <summary>
        /// The group (issue index) whose main or reverse text is the tested text, ignoring case. Delimited
        /// texts ("A|B") match on any of their parts. mainPass or reversePass tells which side
        /// matched; the reverse side only counts when a reverse exists. No match gives 0.
        /// </summary>
        public static int GetTextResultErrorGroup(List<Issue> issues, string strToTestUpper, int iCountDelimited, bool reverseExists, ref bool mainPass, ref bool reversePass, ref bool lookAgain)
        {
            mainPass = false;
            reversePass = false;
            for (var i = 0; i < issues.Count; i++)
            {
                if (IsTextOfGroup(issues[i].MainTextFoundUCase, strToTestUpper, iCountDelimited))
                    mainPass = true;
                else if (reverseExists && IsTextOfGroup(issues[i].ReverseTextFoundUCase, strToTestUpper, iCountDelimited))
                    reversePass = true;
                if (mainPass || reversePass)
                    return i;
            }
            return 0;
        }

        private static bool IsTextOfGroup(string groupText, string strToTestUpper, int iCountDelimited)
        {
            if (string.IsNullOrEmpty(groupText) || strToTestUpper == null)
                return false;
            if (groupText.ToUpper() == strToTestUpper.ToUpper())
                return true;
            return iCountDelimited > 0 && groupText.ToUpper().Split('|').Contains(strToTestUpper.ToUpper());
        }
    }
}
