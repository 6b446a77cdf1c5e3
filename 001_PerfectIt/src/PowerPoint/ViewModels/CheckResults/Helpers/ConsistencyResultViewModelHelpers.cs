using System;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.PowerPoint.Models;

namespace PerfectIt.PowerPoint.ViewModels.CheckResults.Helpers
{
    /// <summary>
    /// Provides <see cref="IssueModel"/> extensions used by <see cref="ConsistencyResultViewModel"/>.
    /// </summary>
    public static class ConsistencyResultViewModelHelpers
    {
    #region Static Properties
        static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(ConsistencyResultViewModelHelpers));
    #endregion
    #region Public Methods
        /// <summary>
        /// Helper function for setting whether the extra results can be displayed
        /// </summary>
        /// <param name="issue">An <see cref="IssueModel"/>.</param>
        /// <param name="top"><c>true</c> if the top view is currently selected</param>
        /// <returns><c>true</c> if there is an extra set of locations for the currently selected view</returns>
        public static bool HasExtraResultsToDisplay(this IssueModel issue, bool top)
        {
            Logger.TraceEnter(issue, top);
            try
            {
                // top true checks the main variant's extra list; false checks the reverse
                // variant's.
                bool hasExtraResults = top
                    ? issue.ExtraMainLocations.Any()
                    : issue.ExtraReverseLocations.Any();
                Logger.TraceLeave(hasExtraResults);
                return hasExtraResults;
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
