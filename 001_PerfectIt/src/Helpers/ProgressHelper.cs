using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace PerfectIt.Helpers
{
    public static class ProgressHelper
    {
        /// <summary>
        /// Each check gets an equal share of 100. Progress inside the current check adds a fraction
        /// of that share.
        /// </summary>
        public static int CalculateProgress(List<CheckType> selectedChecks, CheckType currentCheck,
                                            int errorInFunction, int totalErrorsFoundInCheck)
        {
            // Set the total progress bar step percentage adjustment
            var totalCheckStep = selectedChecks.Count > 0 ? 100.0 / selectedChecks.Count : 0.0;
            // Get the current progress based off the errorInFunction progress
            var errorStepSize = errorInFunction > 0 ? errorInFunction / (totalErrorsFoundInCheck + 1.0) * totalCheckStep : 0.0;
            // Get total checks completed and multiple out of 100 steps
            var checksCompleted = selectedChecks.Count(x => x.Order < currentCheck.Order);
            // With 4 checks, 1 done, errorInFunction 2 and 3 errors found: 25 + 2/4 × 25 = 37.5,
            // which truncates to 37. With no checks selected, progress is 0.
            var progress = selectedChecks.Count > 0 ? checksCompleted / (double)selectedChecks.Count * 100 + errorStepSize : 0.0;

            return (int)progress;
        }
    }
}
