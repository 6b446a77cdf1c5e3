/*
 * Turns the current check's position among the selected checks, plus progress within that check,
 * into a whole percentage.
 */
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace PerfectIt.Helpers
{
    public static class ProgressHelper
    {
        public static int CalculateProgress(List<CheckType> selectedChecks, CheckType currentCheck, int errorInFunction, int totalErrorsFoundInCheck)
        {
            var currentCounter = currentCheck;
            var numOfTotalChecks = (double)selectedChecks.Count;
            var fractionComplete = numOfTotalChecks > 0 ? 100 / numOfTotalChecks : 0;
            var numToDisplay = selectedChecks.Count(x => x.Order < currentCounter.Order);
            // The +1.0 forces floating-point division and avoids a zero divisor; while
            // errorInFunction stays at or below the total, this share stays under one check's
            // slice.
            var percentInFunction = errorInFunction > 0
                ? (errorInFunction / (totalErrorsFoundInCheck + 1.0)) * fractionComplete
                : 0;
            // Example: 4 checks give 25 each; two ranked earlier and error 1 of 3 give 50 + 6.25 =
            // 56.25, truncated to 56.
            var proportionComplete = numOfTotalChecks > 0 ? (((numToDisplay / numOfTotalChecks) * 100) + percentInFunction) : 0;
            var percentage = (int) proportionComplete;

            return percentage;
        }
    }
}
