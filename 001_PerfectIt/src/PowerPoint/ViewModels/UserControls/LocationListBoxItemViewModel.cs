/*
 * Backs one entry in a list of check results: it turns a LocationModel into the text before, at
 * and after the issue, plus a fix-or-undo button with its caption, enabled state and tooltip.
 * Every text property is fed from ViewDataShouldChangeCommand, whose only output is the current
 * Location. That command reruns on activation, whenever FixStatus changes and after each
 * FixOrUndoCommand run. FixOrUndoCommand passes the location to the injected
 * FixOrUndoLocationService delegate, first comparing the range's current text with a saved
 * baseline to detect manual edits. Each refresh also writes the location's fix status into both
 * report data sets on AppModel.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Interactions;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Services;
using static PerfectIt.PowerPoint.Services.LocationService;
using PerfectIt.PowerPoint.ViewModels.Helpers;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using PerfectIt.Properties;
using PerfectIt.Shared.Events;
using PerfectIt.Shared.ExceptionHandling;
using PerfectIt.Services.DataTypes;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Ardalis.GuardClauses;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using System.Reactive.Concurrency;
using Splat;
using PerfectIt.PowerPoint.Configuration;
using System.Reactive;

namespace PerfectIt.PowerPoint.ViewModels.UserControls
{
    public class LocationListBoxItemViewModel : ReactiveObject, IActivatableViewModel
    {
        [ObservableAsProperty]
        public string PrependText { get; private set; }

        [ObservableAsProperty]
        public string IssueText { get; private set; }

        [ObservableAsProperty]
        public string AppendText { get; private set; }

        [ObservableAsProperty]
        public string FixButtonText { get; private set; }

        [Reactive]
        public string FixButtonToolTip { get; internal set; }


        public ViewModelActivator Activator { get; }

        public LocationModel Location { get; set; }

        [Reactive]
        public FixStatusTypes FixStatus { get; set; }

        public CheckResultsPageType PageType { get; }

        /// <summary>
        /// Range text saved at construction and reset after each unedited fix or undo;
        /// FixOrUndoImpl compares against it to detect manual edits.
        /// </summary>
        private string? OriginalRangeText { get; set; }

        /// <summary>
        /// Location and PageType do not raise change notifications themselves, so this only
        /// re-evaluates when FixStatus changes or when FixOrUndoImpl raises PropertyChanged for
        /// Location.
        /// </summary>
        private IObservable<bool> canExecuteFixOrUndo { get; }

        public IObservable<bool> ShouldShowFixButton { get; }

        public ReactiveCommand<Unit, Unit> FixOrUndoCommand { get; }

        public IMessageBus MessageBus { get; }

        public CheckType CheckType { get; }

        public AppModel AppModel { get; }

        public FixOrUndoLocationService FixOrUndoLocationService { get; }


        /// <summary>
        /// Its output is the Location itself, and the four text pipelines set up on activation
        /// subscribe to it; executing it is how the displayed text is refreshed.
        /// </summary>
        public ReactiveCommand<Unit, LocationModel> ViewDataShouldChangeCommand { get; }

        public LocationListBoxItemViewModel(
            LocationModel location,
            CheckType checkType,
            CheckResultsPageType pageType,
            AppModel appModel,
            FixOrUndoLocationService? fixOrUndoLocationService = default,
            IMessageBus? messageBus = default)
        {
            // Set before activation so the tooltip binding never sees null; UpdateToolTipText
            // overwrites it once the can-execute stream emits.
            FixButtonToolTip = string.Empty;

            Guard.Against.Null(location, nameof(location));
            Guard.Against.Null(checkType, nameof(checkType));
            Guard.Against.Null(pageType, nameof(pageType));
            Guard.Against.Null(appModel, nameof(appModel));
            Location = location;
            FixStatus = location.FixStatus;
            OriginalRangeText = location.Range?.Text;
            CheckType = checkType;
            PageType = pageType;
            AppModel = appModel;

            // Both optional dependencies are passed to EnsureGetService on Splat's current
            // locator, so callers may omit them.
            FixOrUndoLocationService =
                Locator.Current.EnsureGetService(fixOrUndoLocationService);

            MessageBus = Locator.Current.EnsureGetService(messageBus);

            Activator = new ViewModelActivator();

            this.ViewDataShouldChangeCommand = ReactiveCommand.Create(() => Location);

            canExecuteFixOrUndo = this
                                 .WhenAnyValue(
                                     x => x.Location,
                                     x => x.PageType,
                                     x => x.FixStatus,
                                     (g, i, fixStatus) => CanFixOrUndo(g, i, fixStatus))
                                 .ObserveOn(RxApp.MainThreadScheduler);

            ShouldShowFixButton = this.WhenAnyValue(
                                        x => x.Location,
                                        (l) => CanShowFixButton(l)
                                    )
                                    .ObserveOn(RxApp.MainThreadScheduler);

            FixOrUndoCommand = ReactiveCommand.Create(
                                                  FixOrUndoImpl,
                                                  canExecuteFixOrUndo,
                                                  RxApp.MainThreadScheduler);
            // Each completed fix or undo refreshes the displayed text and button caption.
            FixOrUndoCommand
                            .Select(_ => Unit.Default)
                            .InvokeCommand(this, x => x.ViewDataShouldChangeCommand);

            this.WhenActivated(
                (CompositeDisposable d) =>
                {
                    this.WhenAnyValue(
                        x => x.FixStatus)
                        .Select(_ => Unit.Default)
                        .InvokeCommand(this, x => x.ViewDataShouldChangeCommand)
                        .DisposeWith(d);

                    // These subscriptions must exist before the Execute call below, otherwise that
                    // first emission would not reach PrependText, IssueText, AppendText or
                    // FixButtonText.
                    this.WhenAnyObservable(x => x.ViewDataShouldChangeCommand)
                        .Select(GetTextBeforeIssue)
                        .ObserveOn(RxApp.MainThreadScheduler)
                        .ToPropertyEx(this, x => x.PrependText)
                        .DisposeWith(d);

                    this.WhenAnyObservable(x => x.ViewDataShouldChangeCommand)
                        .Select(GetIssueText)
                        .ObserveOn(RxApp.MainThreadScheduler)
                        .ToPropertyEx(this, x => x.IssueText)
                        .DisposeWith(d);

                    this.WhenAnyObservable(x => x.ViewDataShouldChangeCommand)
                        .Select(GetTextAfterIssue)
                        .ObserveOn(RxApp.MainThreadScheduler)
                        .ToPropertyEx(this, x => x.AppendText)
                        .DisposeWith(d);

                    this.WhenAnyObservable(x => x.ViewDataShouldChangeCommand)
                        .Select(GetButtonText)
                        .ObserveOn(RxApp.MainThreadScheduler)
                        .ToPropertyEx(this, x => x.FixButtonText)
                        .DisposeWith(d);

                    // Fires once per activation so the four text properties get their first
                    // values.
                    ViewDataShouldChangeCommand.Execute()
                                               .Subscribe();

                    // ReactiveUI routes exceptions thrown by FixOrUndoImpl to ThrownExceptions;
                    // here they are logged and then forwarded to HandleError.
                    FixOrUndoCommand.ThrownExceptions
                                    .Log(this)
                                    .Subscribe(HandleError);

                    canExecuteFixOrUndo
                                    .Subscribe(UpdateToolTipText);
                });
        }

        private bool CanFixOrUndo(
            LocationModel location,
            CheckResultsPageType pageType,
            FixStatusTypes fixStatus) => LocationService.CanExecuteFixOrUndo(
                location,
                pageType,
                fixStatus,
                CheckType);

        private static bool CanShowFixButton(LocationModel location) => LocationService.ShowFixButton(location);


        /// <summary>
        /// Runs on each can-execute change: an empty tooltip when the button is usable, otherwise a
        /// reason chosen only by PageType, with Suggestion pages getting the suggestion message and
        /// all other pages the hyperlink message.
        /// </summary>
        private void UpdateToolTipText(bool canExecute)
        {
            var invalidResultTypeMessage = PageType == CheckResultsPageType.Suggestion ?
                StringResource.cannot_fix_suggestion :
                StringResource.cannot_fix_hyperlinks;

            FixButtonToolTip = canExecute ? string.Empty : invalidResultTypeMessage;
        }

        /// <summary>
        /// Sends the exception on the message bus, addressed with this app instance's GUID and
        /// carrying ExceptionFormResult.Continue.
        /// </summary>
        private void HandleError(Exception ex) =>
            MessageBus.SendMessage(
                RxUnhandledExceptionEventArgs.New(this, ex, ExceptionFormResult.Continue), AppModel.AppInstanceGuid);

        private void FixOrUndoImpl()
        {
            // The status written here is the model's own FixStatus, not this view model's
            // FixStatus property, so it does not by itself trigger the FixStatus subscription.
            Location.FixStatus = LocationListboxHelpers.HasRangeTextChanged(Location, OriginalRangeText);

            if (Location.FixStatus == FixStatusTypes.Changed)
            {
                // The range text differs from the saved baseline, so the user is warned before the
                // service runs; the baseline is not reset in this branch.
                MessageBoxInteractions.ShowMessage(StringResource.manual_fix_warning);
                FixOrUndoLocationService(Location);
                ViewDataShouldChangeCommand.Execute().Subscribe();
            }
            else
            {
                FixOrUndoLocationService(Location);
                // Resets the baseline to the text the service just produced, so the next click
                // compares against it and does not report a manual edit.
                OriginalRangeText = Location.Range.Text;
                // Forces canExecuteFixOrUndo and ShouldShowFixButton to re-evaluate, since
                // Location is a plain property that raises no notifications of its own.
                this.RaisePropertyChanged(nameof(Location));
            }
        }

        /// <summary>
        /// Side effect: each refresh records this location's fix status in both MainReportData and
        /// ReverseReportData before the leading text is returned.
        /// </summary>
        private string GetTextBeforeIssue(LocationModel location)
        {
            AppModel.MainReportData = ChangesReportService.ReportFixStatusForLocation(AppModel.MainReportData, location);
            AppModel.ReverseReportData = ChangesReportService.ReportFixStatusForLocation(AppModel.ReverseReportData, location);
            return LocationService.FormatTextBeforeLocation(location);
        }

        private string GetIssueText(LocationModel location) => LocationService.FormatLocationText(location);

        private string GetTextAfterIssue(LocationModel location)
        {
            // Without a range there is no document text to slice, so the trailing text is empty.
            if (location.Range is not null)
            {
                (var tempOffset, var tempLength) = LocationService.GetStartAndEndPosition(
                    location, ((PerfectItTextRange)location.Range).Range.Text, location.OriginalText);

                // End of the issue in the range text: start offset plus the original issue length,
                // e.g. an offset of 10 with OriginalText "teh" gives 13. The length from
                // GetStartAndEndPosition is not used.
                var tempEnd = tempOffset + location.OriginalText.Length;
                var llstart = ((PerfectItTextRange)location.Range).Range.Text;
                // FormatTextAfterLocation returns either a failure or a string; a failure is
                // logged and shown as empty trailing text rather than thrown.
                return LocationService.FormatTextAfterLocation(location, llstart, tempEnd)
                                      .IfLeft(f =>
                                      {
                                          this.Log().Error(f.Message);
                                          return string.Empty;
                                      });
            }
            else
            {
                return string.Empty;
            }
        }

        private string GetButtonText(LocationModel location) =>
            LocationService.GetFixOrUndoText(location);

        /// <summary>
        /// Before activation the three text properties are null, which C# string concatenation
        /// treats as empty.
        /// </summary>
        public override string ToString()
        {
            return "Item: " + PrependText + " " + IssueText + " " + AppendText;
        }
    }
}
