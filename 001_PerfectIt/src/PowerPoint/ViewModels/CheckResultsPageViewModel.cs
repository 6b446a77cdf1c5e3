/*
 * Drives the page that walks the user through the issues one check found in a PowerPoint
 * presentation. SetIssues fills a reactive source list, and a DynamicData pipeline turns each
 * issue into a page view model for the radio navigation while also adding that issue's locations
 * to the report data on AppModel. Before new issues replace old ones, CheckForChanges compares the
 * range texts cached at SetIssues time with their current texts. Any location the user edited by
 * hand is marked Changed in the report. Message-bus subscriptions also drive the page: keyboard
 * shortcuts, license activation and view type changes, which restart the check.
 */
using Ardalis.GuardClauses;

using DynamicData;

using Splat;

using LanguageExt;
using LanguageExt.Common;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;

using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.Core.Models;

using PerfectIt.Shared.Extensions;
using PerfectIt.Shared.Helpers.Licensing;
using PerfectIt.Shared.Preferences;

using PerfectIt.PowerPoint.ViewModels.CheckResults.Helpers;

using PerfectIt.DataTypes;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.DataTypes;
using PerfectIt.PowerPoint.Enums;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Helpers.UI;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Reports;
using PerfectIt.PowerPoint.Services;
using PerfectIt.PowerPoint.ViewModels.CheckResults;
using PerfectIt.PowerPoint.ViewModels.Helpers;
using PerfectIt.Services.DataTypes;
using PerfectIt.ViewModels.Models;
using ReactiveUI;
using System.Reactive;
using Unit = System.Reactive.Unit;
using ReactiveUI.Fody.Helpers;
using PerfectIt.PowerPoint.Helpers;
using PerfectIt.Shared.Events;

namespace PerfectIt.PowerPoint.ViewModels
{
    public class CheckResultsPageViewModel : ReactiveObject, IRoutableViewModel, IEnableLogger, IScreen, IActivatableViewModel
    {
        /// <summary>
        /// Holds the issues currently shown; every edit flows through the Connect pipeline in the
        /// constructor and rebuilds the navigation's view models.
        /// </summary>
        private readonly SourceList<IssueModel> issuesList;
        
        /// <summary>
        /// Range texts of every issue's main locations, flattened in issue order when SetIssues
        /// runs, so CheckForChanges can later spot edits by position.
        /// </summary>
        private Lst<string> locationRangeTexts = default;
        /// <summary>
        /// Same snapshot as locationRangeTexts but for the reverse locations, consumed by
        /// SetChangedStatusForReverseLocations.
        /// </summary>
        private Lst<string> reverseLocationRangeTexts = default;

        public ViewModelActivator Activator { get; }
        public IScreen HostScreen { get; }
        public LazyNavigation<JumpToCheckViewModel> JumpToCheckNavigation { get; }

        /// <summary>
        /// Current progress percentage.
        /// </summary>
        [Reactive]
        public double ProgressPercent { get; private set; }

        public RadioNavigation RadioNavigation { get; }
        public RoutingState Router { get; }
        public string UrlPathSegment => "Check results page";
        public AppModel AppModel { get; }
        public IFeaturesService FeaturesService { get; }
        public IUserPreferences UserPreferences { get; }
        public ILicenseRegistration? LicenseRegistrationService { get; }
        public ILicenseModel LicenseModel { get; }
        public IMessageBus MessageBus { get; }
        public ReactiveCommand<Unit, Unit> BuyNowCommand { get; set; }
        
        /// <summary>
        /// Store boolean indicating if the current plugin installation is registered.
        /// </summary>
        [Reactive]
        public bool IsPerfectItRegistered { get; set; }

        public CheckResultsPageViewModel(IScreen hostScreen,
            LazyNavigation<JumpToCheckViewModel> jumpToCheckNavigation,
            IUserPreferences userPreferences,
            IFeaturesService featuresService,
            AppModel appModel,
            ILicenseRegistration? licenseRegistration = default,
            ILicenseModel? licenseModel = default,
            IMessageBus? messageBus = default)
        {
            HostScreen = Guard.Against.Null(hostScreen, nameof(hostScreen));
            JumpToCheckNavigation = jumpToCheckNavigation;
            AppModel = Guard.Against.Null(appModel, nameof(appModel));
            UserPreferences = Locator.Current.EnsureGetService(userPreferences);
            FeaturesService = Locator.Current.EnsureGetService(featuresService);
            LicenseRegistrationService = Locator.Current.EnsureGetService(licenseRegistration);
            LicenseModel = Locator.Current.EnsureGetService(licenseModel);
            MessageBus = Locator.Current.EnsureGetService(messageBus);

            Router = new RoutingState();
            Activator = new ViewModelActivator();

            RadioNavigation = new RadioNavigation(this, AppModel, Array.Empty<IRoutableViewModel>());
            issuesList = new SourceList<IssueModel>();

            // Each change to issuesList re-runs the transform for the added items, creating one
            // page view model per issue and handing the whole collection to RadioNavigation.
            issuesList
                .Connect()
                .Transform(issue => GetViewModelForIssue(AppModel, issue))
                .ToCollection()
                .Subscribe(vms => RadioNavigation.SetViewModels(vms));

            // Read once here; afterwards only an ActivateClicked message refreshes it.
            IsPerfectItRegistered = CheckLicenseIsRegistered();
            
            // The command's can-execute follows the registration flag, so buying is only possible
            // while unregistered.
            var notRegistered = this.WhenAnyValue(x => x.IsPerfectItRegistered, (isRegistered) => !isRegistered);
            BuyNowCommand = ReactiveCommand.Create(() => InternetBrowserHelper.NavigateTo("https://torvotor.example/buy-now/"), notRegistered);

            this.WhenActivated(d =>
            {
                // Progress bindings are tied to the activation disposable, so they are rebuilt
                // from the current preferences and check on every activation.
                CalculateProgress(d);

                // Observe the Active view type changed events
                // and if the user is on a Slide Master view type then restart the check
                MessageBus.Listen<PresentationViewTypeChangedEventArgs>(AppModel.AppInstanceGuid)
                    .Subscribe(e => IsSlideMasterViewType(e.ViewType))
                    .DisposeWith(d);
            });
            
            // Check to see whether plugin has been registered and needs updating to reflect such.
            MessageBus
                .Listen<ActivateClickedEventArgs>()
                .Subscribe(_ => IsPerfectItRegistered = CheckLicenseIsRegistered());
                
            // Respond to keyboard shortcut command messages
            MessageBus
                .Listen<KeyboardShortcutEventArgs>(AppModel.AppInstanceGuid)
                .Subscribe(args => ShortcutPressed(args.Shortcut));
        }

        /// <summary>
        /// Calculates progress as the user moves between the issues of the current check.
        /// </summary>
        private void CalculateProgress(CompositeDisposable d)
        {
            var selectedChecks = UserPreferences.GetPowerPointSelectedChecks(FeaturesService).ToList();
            var selectedChecksCount = selectedChecks.Count;
            // selectedChecksCount is passed by ref, so the helper may adjust it before it feeds
            // the per-issue increment and the filter below.
            var progress = ProgressBarHelpers.GetCurrentProgress(selectedChecks, ProgressPercent, AppModel.CurrentCheck, ref selectedChecksCount);
            // Uses the issue count at activation time, so issues set later do not change the
            // increment until the next activation.
            var percentToIncrement = ProgressBarHelpers.PercentageToIncrementPerIssue(issuesList.Count, selectedChecksCount);

            // Each move to another issue maps its index to a progress value from the captured
            // start and increment; with no selected checks the stream emits nothing and
            // ProgressPercent keeps its value.
            this.WhenAnyValue(x => x.RadioNavigation.SelectedIndex)
                .Where(_ => selectedChecksCount > 0)
                .Select(index => ProgressBarHelpers.ProgressAmountForIndex(index, progress, percentToIncrement))
                .ObserveOn(RxApp.MainThreadScheduler)
                .BindTo(this, vm => vm.ProgressPercent)
                .DisposeWith(d);
        }

        /// <summary>
        /// Executes a keyboard shortcut command.
        /// </summary>
        /// <param name="shortcut">The keyboard shortcut command to execute.</param>
        private void ShortcutPressed(ShortcutType shortcut)
        {
            // ReactiveCommand.Execute returns a cold observable, so each case subscribes to make
            // the command actually run; shortcut values without a case are ignored.
            switch (shortcut)
            {
                case ShortcutType.Next:
                    RadioNavigation.NextCommand.Execute().Subscribe();
                    break;
                case ShortcutType.Back:
                    RadioNavigation.BackCommand.Execute().Subscribe();
                    break;
                case ShortcutType.Menu:
                    JumpToCheckNavigation.NavigateTo.Execute().Subscribe();
                    break;
                case ShortcutType.Restart:
                    JumpToCheckNavigation.ViewModel.RestartCommand.Execute().Subscribe();
                    break;
                case ShortcutType.RepeatCheck:
                    JumpToCheckNavigation.ViewModel.RepeatCheckCommand.Execute().Subscribe();
                    break;
                case ShortcutType.JumpToNext:
                    JumpToCheckNavigation.ViewModel.JumpToNextCheckCommand.Execute().Subscribe();
                    break;
            }
        }
        
        private void IsSlideMasterViewType(PresentationViewType viewType)
        {
            // Compare this result with the possible view types the user can transition to. If it is Slide Master, then restart check to clear results
            if (viewType != PresentationViewTypeCon.ViewSlide() &&
                viewType != PresentationViewTypeCon.ViewNormal())
            {
                // Any view type other than slide or normal, such as slide master, restarts the
                // check.
                JumpToCheckNavigation.ViewModel.RestartCommand.Execute().Subscribe();
            }
        }

        /// <summary>
        /// Determine if the plugin is registered.
        /// </summary>
        private bool CheckLicenseIsRegistered()
        {
            // Only the nag type of the returned tuple is used; the add-in counts as registered
            // only when no nag is due.
            var (_, nagType, _) = LicenseDataHelpers.CheckLicenseRegistration(LicenseRegistrationService, LicenseModel.CurrentLicense);
            return nagType == NagType.None;
        }

        public void SetIssues(IEnumerable<IssueModel> issues)
        {
            // Runs before the list is replaced so hand edits to the previous issues are recorded
            // while their cached texts still line up with them; it also clears both caches.
            CheckForChanges();

            // With an empty sequence only the change check above runs, and the list, navigation
            // and caches are not refilled.
            if (issues.Any())
            {
                // Highest zero-based page index, e.g. three issues give 2.
                RadioNavigation.MaxIssuesIndex = issues.Count() - 1;

                // Clear and AddRange inside one Edit reach subscribers as a single change set.
                issuesList.Edit(updater =>
                {
                    updater.Clear();
                    updater.AddRange(issues);
                });

                // Snapshot taken after the list is filled, in the same issue and location order
                // that CheckForChanges rebuilds, so both lists match entry by entry.
                locationRangeTexts = issuesList.Items
                    .SelectMany(iss => iss.MainLocations
                    .Select(loc => loc.Range.Text))
                    .Freeze();
                
                reverseLocationRangeTexts = issuesList.Items
                    .SelectMany(iss => iss.ReverseLocations
                        .Select(loc => loc.Range.Text))
                    .Freeze();
            }
        }

        public void ResetIssues()
        {
            // Clearing the list also empties the navigation through the constructor pipeline; Lst
            // is immutable, so the cleared copies must be assigned back.
            issuesList?.Edit(updater => updater.Clear());
            locationRangeTexts = locationRangeTexts.Clear();
            reverseLocationRangeTexts = reverseLocationRangeTexts.Clear();
        }

        private IRoutableViewModel GetViewModelForIssue(AppModel appModel, IssueModel issue)
        {
            // Called from the transform for every issue added, so report data accumulates each
            // time issues are set.
            BuildReportData(issue);

            // Unrecognised page types fall back to the consistency view.
            switch (issue.GetPage())
            {
                case CheckResultsPageType.Suggestion:
                    return new SuggestionViewModel(this, appModel, issue);
                case CheckResultsPageType.Consistency:
                    return new ConsistencyResultViewModel(this, appModel, issue);
                case CheckResultsPageType.Preference:
                    return new StylePreferenceViewModel(this, appModel, issue);
                default:
                    return new ConsistencyResultViewModel(this, appModel, issue);
            }
        }

        /// <summary>
        /// Process the Issue and add the report data to the Cache for the Changes report.
        /// </summary>
        private void BuildReportData(IssueModel issue)
        {
            // The returned collections are stored back on AppModel; main and reverse locations go
            // to separate report lists.
            AppModel.MainReportData = AppModel.MainReportData.AddRange(issue.TransformToReportData(issue.MainLocations));
            AppModel.ReverseReportData = AppModel.ReverseReportData.AddRange(issue.TransformToReportData(issue.ReverseLocations));
        }

        /// <summary>
        /// Check to see whether the user has made any changes to the seen results and if so mark the affected results as changed.
        /// </summary>
        public void CheckForChanges()
        {
            if (issuesList is not null && issuesList.Count > 0)
            {
                try
                {
                    // Current range texts, built in the same order as the cached snapshot so
                    // positions correspond.
                    var locationRangeTextsAfterPossibleChanges = issuesList.Items
                        .SelectMany(iss => iss.MainLocations
                            .Select(loc => loc.Range.Text))
                        .Freeze();

                    var reverseLocationRangeTextsAfterPossibleChanges = issuesList.Items
                        .SelectMany(iss => iss.ReverseLocations
                            .Select(loc => loc.Range.Text))
                        .Freeze();

                    foreach (var issue in issuesList.Items)
                    {
                        // Each helper consumes this issue's entries from the front of both lists;
                        // the ref lets the shortened list carry over to the next issue.
                        SetChangedStatusForMainLocations(ref locationRangeTextsAfterPossibleChanges, issue);
                        SetChangedStatusForReverseLocations(ref reverseLocationRangeTextsAfterPossibleChanges, issue);
                    }
                }
                catch (Exception ex)
                {
                    // A failure is logged and not rethrown, so callers such as SetIssues carry on.
                    LogHost.Log(this).Error(ex);
                }
                finally
                {
                    // reset the cached values
                    locationRangeTexts = locationRangeTexts.Clear();
                    reverseLocationRangeTexts = reverseLocationRangeTexts.Clear();
                }
            }
        }

        /// <summary>
        /// Compares the first N cached and current texts, where N is the issue's main location
        /// count, then drops those N entries from both lists. For example, with issues A (2
        /// locations) and B (1), the cache [a0, a1, b0] is left as [b0] after A, so B reads its
        /// text at index 0.
        /// </summary>
        private void SetChangedStatusForMainLocations(ref Lst<string> locationRangeTextsAfterPossibleChanges, IssueModel issue)
        {
            // Skipped once the caches are cleared, so a second CheckForChanges without a new
            // SetIssues marks nothing.
            if (!locationRangeTexts.IsNull() &&
                locationRangeTexts.Count > 0)
            {
                var numLocations = issue.MainLocations.Count();

                for (var i = 0; i < numLocations; i++)
                {
                    // A location counts as changed by the user only if its text differs from the
                    // snapshot, the snapshot text does not contain the original issue text, and no
                    // fix status is set yet.
                    if (locationRangeTexts[i] != locationRangeTextsAfterPossibleChanges[i] &&
                        !locationRangeTexts[i].Contains(issue.MainLocations[i].OriginalText.ToString()) && issue.MainLocations[i].FixStatus == FixStatusTypes.None)
                    {
                        issue.MainLocations[i].FixStatus = FixStatusTypes.Changed;
                        // The report entry for this location is replaced through the changes
                        // report service so the report shows the new status.
                        AppModel.MainReportData = ChangesReportService.ReportFixStatusForLocation(AppModel.MainReportData, issue.MainLocations[i]);
                    }
                }

                // Removal happens even when nothing changed, keeping the front of both lists
                // aligned with the next issue.
                for (var i = 0; i < numLocations; i++)
                {
                    locationRangeTexts = locationRangeTexts.RemoveAt(0);
                    locationRangeTextsAfterPossibleChanges = locationRangeTextsAfterPossibleChanges.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Mirrors the main-location pass for reverse locations, using its own cache and
        /// AppModel.ReverseReportData.
        /// </summary>
        private void SetChangedStatusForReverseLocations (ref Lst<string> reverseLocationRangeTextsAfterPossibleChanges, IssueModel issue)
        {
            if (!reverseLocationRangeTexts.IsNull() && reverseLocationRangeTexts.Count > 0)
            {
                var numLocationSets = issue.ReverseLocations.Count();

                for (var i = 0; i < numLocationSets; i++)
                {
                    if (reverseLocationRangeTexts[i] != reverseLocationRangeTextsAfterPossibleChanges[i] &&
                        !reverseLocationRangeTexts[i].Contains(issue.ReverseLocations[i].OriginalText.ToString()) && issue.ReverseLocations[i].FixStatus == FixStatusTypes.None)
                    {
                        issue.ReverseLocations[i].FixStatus = FixStatusTypes.Changed;
                        AppModel.ReverseReportData = ChangesReportService.ReportFixStatusForLocation(AppModel.ReverseReportData, issue.ReverseLocations[i]);
                    }
                }

                // Drops this issue's reverse entries so the next issue's reverse locations begin
                // at index 0.
                for (var i = 0; i < numLocationSets; i++)
                {
                    reverseLocationRangeTexts = reverseLocationRangeTexts.RemoveAt(0);
                    reverseLocationRangeTextsAfterPossibleChanges = reverseLocationRangeTextsAfterPossibleChanges.RemoveAt(0);
                }
            }
        }
    }
}
