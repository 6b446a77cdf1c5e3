/*
 * Drives the consistency result view, where the user switches between two variants: top shows the
 * main locations and bottom shows the reverse locations. A checkbox state also chooses whether the
 * extra locations of the selected variant are shown instead of its usual ones. The constructor
 * fills the option button texts, enables the extra-results command only when either extra list has
 * entries, and subscribes to selection changes. Only after that does it select the top variant, so
 * the subscription fires and shows the main locations. The chosen list always reaches the view
 * through the base class's SetLocations.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using TorvoTor.Logging.NLog.Tracer;
using Ardalis.GuardClauses;
using LanguageExt.ClassInstances;
using LanguageExt.Common;
using PerfectIt.PowerPoint.ViewModels.CheckResults.Helpers;
using PerfectIt.Services.Helpers;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Models;
using PerfectIt.Services.DataTypes;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.PowerPoint.ViewModels.CheckResults
{
    /// <summary>
    /// ViewModel that handles the consistency report view.
    /// </summary>
    public class ConsistencyResultViewModel : BaseResultViewModel, IRoutableViewModel
    {
    #region Static Properties
        private static   LoggerAdapter                        Logger = LogManagerAdapter.GetLogger(typeof(ConsistencyResultViewModel));
    #endregion
    #region Properties
        public           string                               UrlPathSegment              => "Consistency result";
        public           IScreen                              HostScreen                  { get; }
        /// <summary>
        /// If neither TopSelected nor BottomSelected is true, selection changes leave the displayed
        /// locations as they were.
        /// </summary>
        [Reactive] public bool                                TopSelected                 { get; set; }
        [Reactive] public bool                                BottomSelected              { get; set; }
        [Reactive] public string                              TopOption                   { get; set; }
        [Reactive] public string                              BottomOption                { get; set; }
        [Reactive] public bool                                DisplayExtraResultsIsChecked{ get; set; }
        /// <summary>
        /// The command parameter is the checkbox state, which decides between the extra list and
        /// the normal list.
        /// </summary>
        public           ReactiveCommand<bool, Unit>          DisplayExtraResultsCommand  { get; }
        /// <summary>
        /// The value is computed once in the constructor, so later changes to the issue's extra
        /// lists do not re-enable or disable the command.
        /// </summary>
        public           IObservable<bool>                    CanExecuteDisplayExtraResultsCommand { get; set; }
    #endregion
    #region Constructors
        public ConsistencyResultViewModel(IScreen hostScreen, AppModel appModel, IssueModel issue) : base(appModel, issue)
        {
            Logger.TraceEnter(hostScreen, appModel, issue);
            try
            {
                Guard.Against.Null(hostScreen);
                HostScreen = hostScreen;
                TopOption = WorkingAreaHelpers.GetTopOptionButtonText(issue);
                BottomOption = WorkingAreaHelpers.GetBottomOptionButtonText(issue);
                // The extra-results box is offered only when the check found extra locations.
                CanExecuteDisplayExtraResultsCommand = Observable.Return(issue.ExtraMainLocations.Count > 0 || issue.ExtraReverseLocations.Count > 0);
                // DisplayExtraResults runs directly when the command executes.
                DisplayExtraResultsCommand = ReactiveCommand.Create<bool>(DisplayExtraResults, CanExecuteDisplayExtraResultsCommand);
                // Picking the other variant shows its locations.
                this.WhenAnyValue(x => x.TopSelected, x => x.BottomSelected)
                    .Subscribe(_ => DisplayExtraResults(DisplayExtraResultsIsChecked));
                // WhenAnyValue emits when it is subscribed, while both flags are still false, and
                // that first call does nothing. Setting TopSelected here emits again and shows the
                // main locations.
                TopSelected = true;
            }
            catch(Exception exception)
            {
                Logger.TraceLeave(exception);
                throw;
            }
            // The leave trace is reached only when construction succeeds, because the catch
            // rethrows.
            Logger.TraceLeave();
        }
    #endregion
    #region Private Methods
        /// <summary>
        /// When both flags are true, the top variant takes precedence.
        /// </summary>
        void DisplayExtraResults(bool isChecked)
        {
            if (TopSelected)
            {
                DisplayLocationsOrExtraLocations(isChecked, Issue.ExtraMainLocations, Issue.MainLocations);
            }
            else if (BottomSelected)
            {
                DisplayLocationsOrExtraLocations(isChecked, Issue.ExtraReverseLocations, Issue.ReverseLocations);
            }
        }
    #endregion
    #region Private Methods
        /// <summary>
        /// A checked box replaces the list with the extra locations rather than adding them to it.
        /// </summary>
        void DisplayLocationsOrExtraLocations(bool isChecked, IList<LocationModel> extraLocations, IList<LocationModel> locations)
        {
            if (isChecked)
            {
                SetLocations(extraLocations);
            }
            else
            {
                SetLocations(locations);
            }
        }
    #endregion
    }
}
