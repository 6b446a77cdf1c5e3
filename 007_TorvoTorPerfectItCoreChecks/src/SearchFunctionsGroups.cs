using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.Core.Checks
{
    public static partial class SearchFunctions
    {
        /// <summary>
        /// The result group (row) whose main or reverse text is the tested text, ignoring case;
        /// delimited texts ("A|B") match on any of their parts. isMain or isReverse tells which side
        /// matched; the reverse side only counts when a reverse exists. No match gives 0 and sets
        /// lookAgain.
        /// </summary>
        public static int GetGroup(CheckType checkType, bool reverseExists, ref bool isMain, ref bool isReverse, int[,] arrResultsCount,
            string[,] arrResultsString, ref bool lookAgain, bool includeEditorialCommentsRegex, string strToTestUpper, int iCountDelimited,
            string[] arrMainStringsUCase, string[] arrReverseStringsUCase)
        {
            isMain = false;
            isReverse = false;
            for (var i = 0; i < arrMainStringsUCase.Length; i++)
            {
                if (IsTextOfGroup(arrMainStringsUCase[i], strToTestUpper, iCountDelimited))
                    isMain = true;
                else if (reverseExists && i < arrReverseStringsUCase.Length && IsTextOfGroup(arrReverseStringsUCase[i], strToTestUpper, iCountDelimited))
                    isReverse = true;
                if (isMain || isReverse)
                    return i;
            }

            lookAgain = true;
            return 0;
        }
    }
}
