/*
 * Maps a check, by its numeric id, to the column of the results arrays that holds its style
 * instruction text, and reads that cell with ElementAtOrDefault. Ids without a mapping, and a null
 * array, give an empty string.
 */
using System;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.UI.Winforms.Helpers
{
    public static class StyleInstructionsHelper
    {
        public static string GetCheckStyleInstructions(CheckType currentCheck, string[,] arrStringResults, int[,] arrCountResults, int pointInFunctionOnScreen)
        {
            // Both arrays must be present, even for ids that only read the string array.
            if (arrStringResults == null || arrCountResults == null)
            {
                return String.Empty;
            }

            var checkId = (int)currentCheck.Id;

            // The Ellipses check is tested before the switch, so its column 5 wins even if its id
            // also appears in one of the cases below.
            if (checkId == (int)Ellipses.CheckType.Id)
            {
                return arrStringResults.ElementAtOrDefault(pointInFunctionOnScreen, 5);
            }

            switch (checkId)
            {
                case 1:
                case 2:
                    // For these two ids, CheckArray turns a null or empty cell into String.Empty.
                    return CheckArray(arrStringResults.ElementAtOrDefault(pointInFunctionOnScreen, 2));
                case 3:
                case 4:
                case 6:
                case 7:
                case 8:
                case 12:
                case 14:
                case 17:
                case 20:
                case 21:
                case 39:
                case 42:
                case 59:
                    return arrStringResults.ElementAtOrDefault(pointInFunctionOnScreen, 2);
                case 9:
                    return arrStringResults.ElementAtOrDefault(pointInFunctionOnScreen, 4);
                case 13:
                case 19:
                    return arrStringResults.ElementAtOrDefault(pointInFunctionOnScreen, 5);
                case 35:
                    return arrStringResults.ElementAtOrDefault(pointInFunctionOnScreen, 3);
                case 44:
                case 45:
                    // Looks up in two steps: column 5 of the count array gives the row to read in
                    // the string array. For example, a count of 7 returns arrStringResults[7, 3].
                    return arrStringResults.ElementAtOrDefault(arrCountResults.ElementAtOrDefault(pointInFunctionOnScreen, 5), 3);
                case 46:
                case 47:
                    return arrStringResults.ElementAtOrDefault(arrCountResults.ElementAtOrDefault(pointInFunctionOnScreen, 5), 3);
            }

            return String.Empty;
        }

        /// <summary>
        /// Passes a non-empty instruction through unchanged and maps null or empty to String.Empty,
        /// so this path never returns null.
        /// </summary>
        private static string CheckArray(string fix)
        {

            //Check If Instruction is Available in Results Array, Coming From Checks
            if (!String.IsNullOrEmpty(fix))
            {
                return fix;
            }

            return String.Empty;

        }
    }
}
