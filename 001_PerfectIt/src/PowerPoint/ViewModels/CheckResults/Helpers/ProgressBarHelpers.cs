/*
 * Works out progress-bar percentages while checks run. GetCurrentProgress places the current check
 * by its position among the selected checks. When the check is not in that list, it adds one to
 * the caller's count through the ref parameter and keeps the progress passed in.
 * PercentageToIncrementPerIssue splits one check's share of 100 across that check's issues.
 * ProgressAmountForIndex then advances from a base progress by that share for each issue handled.
 */
using System;
using System.Collections.Generic;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.PowerPoint.ViewModels.CheckResults.Helpers
{
    public static class ProgressBarHelpers
    {
    #region Static Properties
        static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(ProgressBarHelpers));
    #endregion
    #region Public Methods
        public static double GetCurrentProgress(this List<CheckType> selectedChecks,
                                            double                   progressPercent,
                                            CheckType                currentCheck,
                                            ref int                  selectedChecksCount)
        {
            Logger.TraceEnter(selectedChecks, progressPercent, currentCheck, selectedChecksCount);
            try
            {
                double currentProgress;

                if (selectedChecks.Contains(currentCheck))
                {
                    int indexOfIssue = selectedChecks.IndexOf(currentCheck);
                    // The cast forces floating-point division. For example, with four checks and
                    // the current check at index 2, the result is 2 / 4.0 * 100 = 50, so the first
                    // check starts at 0.
                    currentProgress  = (indexOfIssue / (double) selectedChecksCount) * 100;
                }
                else
                {
                    // The count is updated in the caller's variable, and the progress passed in is
                    // returned unchanged.
                    selectedChecksCount += 1;
                    currentProgress     =  progressPercent;
                }

                Logger.TraceLeave(currentProgress, selectedChecksCount);
                return currentProgress;
            }
            catch(Exception exception)
            {
                Logger.TraceLeave(exception);
                throw;
            }
        }

        public static double PercentageToIncrementPerIssue(this int numberOfIssuesForCurrentCheck,
                                                       int selectedChecksCount)
        {
            Logger.TraceEnter(numberOfIssuesForCurrentCheck, selectedChecksCount);
            try
            {
                // With four checks and five issues, each check is worth 25 and each issue is worth
                // 5. Because this is double division, a zero divisor gives infinity instead of an
                // exception.
                double unitsPerCheck = 100.0 / selectedChecksCount;
                double unitsPerIssue = unitsPerCheck / numberOfIssuesForCurrentCheck;
                double percentToIncrementPerIssue = unitsPerIssue;
                Logger.TraceLeave(percentToIncrementPerIssue);
                return percentToIncrementPerIssue;
            }
            catch(Exception exception)
            {
                Logger.TraceLeave(exception);
                throw;
            }
        }

        public static double ProgressAmountForIndex(this int index,
                                                double progress,
                                                double percentToIncrement)
        {
            Logger.TraceEnter(index, progress, percentToIncrement);
            try
            {
                // The index + 1 term means the issue at index 0 already advances one step. For
                // example, progress 50, increment 5 and index 2 give 50 + 5 * 3 = 65.
                double progressFloat = progress + (percentToIncrement * (index + 1));
                Logger.TraceLeave(progressFloat);
                return progressFloat;
            }
            catch(Exception exception)
            {
                Logger.TraceLeave(exception);
                throw;
            }
        }
    #endregion
    }
}
