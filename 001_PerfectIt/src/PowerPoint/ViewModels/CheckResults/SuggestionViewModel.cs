/*
 * Shows a suggestion result as a routable view. The constructor checks that the host screen is
 * present, keeps it for routing and passes the issue's main locations to the base class for
 * display.
 */
using System;
using Ardalis.GuardClauses;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Models;
using ReactiveUI;

namespace PerfectIt.PowerPoint.ViewModels.CheckResults
{
    public class SuggestionViewModel : BaseResultViewModel, IRoutableViewModel
    {
    #region Static Properties
        static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(SuggestionViewModel));
    #endregion
    #region Properties
        /// <summary>
        /// This fixed string is the route segment for this view.
        /// </summary>
        public string         UrlPathSegment => "Suggestion result";
        public IScreen        HostScreen { get; }
        public string         SuggestionDescription { get; }
    #endregion
    #region Constructors
        public SuggestionViewModel(IScreen hostScreen, AppModel appModel, IssueModel issue) : base(appModel, issue)
        {
            Logger.TraceEnter(hostScreen, appModel, issue);
            try
            {
                // A null host screen throws here, before it is stored, and the catch traces the
                // exception and rethrows it.
                Guard.Against.Null(hostScreen);
                HostScreen = hostScreen;
                // Only the main locations are shown. Reverse and extra lists play no part here.
                SetLocations(issue.MainLocations);
            }
            catch(Exception exception)
            {
                Logger.TraceLeave(exception);
                throw;
            }
            // This is reached only after a successful construction.
            Logger.TraceLeave();
        }
    #endregion
    }
}
