/*
 * Shows a style-preference result as a routable view. It checks the host screen and shows only the
 * issue's main locations.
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
    public class StylePreferenceViewModel : BaseResultViewModel, IRoutableViewModel
    {
    #region Static Properties
        static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StylePreferenceViewModel));
    #endregion
    #region Properties
        /// <summary>
        /// This fixed string is the route segment for this view.
        /// </summary>
        public string         UrlPathSegment => "Style preference result";
        public IScreen        HostScreen { get; }
    #endregion
    #region Constructors
        public StylePreferenceViewModel(IScreen hostScreen, AppModel appModel, IssueModel issue) : base(appModel, issue)
        {
            Logger.TraceEnter(hostScreen, appModel, issue);
            try
            {                
                // A null host screen throws here, before anything is assigned, and the exception
                // is traced and rethrown.
                Guard.Against.Null(hostScreen);
                HostScreen = hostScreen;
                // Reverse and extra location lists are not used by this view.
                SetLocations(issue.MainLocations);
            }
            catch(Exception exception)
            {
                Logger.TraceLeave(exception);
                throw;
            }
            // The leave trace runs only when the constructor completes without an exception.
            Logger.TraceLeave();
        }
    #endregion
    }
}
