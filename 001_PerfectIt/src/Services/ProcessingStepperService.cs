/*
 * Drives the user's walk through a session's checks and publishes each step on an observable
 * stream that carries either a check or a processing request such as finish, finalization or
 * cancel. StartChecks, JumpToNext and Repeat ask ProcessingStepperServiceHelper for the new
 * current and next check from the available checks and the user's latest selection, then call
 * Next. Next pushes the previously emitted step onto a history stack when that step had results,
 * and then emits the new step. The subject also writes each emitted step into lastProcessingStep,
 * and Previous pops the history to go back. Exceptions raised inside the Try blocks are passed to
 * the stream as OnError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using DynamicData;
using ReactiveUI;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using static LanguageExt.Prelude;
using PerfectIt.Shared.Extensions;
using PerfectIt.Shared.Preferences;
using Splat;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Services;
using PerfectIt.PowerPoint.Helpers.UI;
using PerfectIt.Services.Enums;

namespace PerfectIt.Services
{
    /// <summary>
    /// Tracks current step name.
    /// </summary>
    public class ProcessingStepperService
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(ProcessingStepperService));

        /// <summary>
        /// List of checks available, including those that are still not selected. 
        /// Used to generate checks list for new session for current style. Changes together with selected style.
        /// </summary>
        readonly SourceList<CheckType> availableChecksList;

        /// <summary>
        /// Serves two roles: it is the public ProcessingStep stream, and it is the source that
        /// keeps lastProcessingStep updated through the binding set up in the constructor.
        /// </summary>
        readonly Subject<Either<CheckType, ProcessingRequest>> processingStepSubject;
        
        /// <summary>
        /// The step most recently emitted. It is set only through the binding, and Next and
        /// RequestCheckType push it onto the history.
        /// </summary>
        Either<CheckType, ProcessingRequest> lastProcessingStep;

        /// <summary>
        /// Used for fast navigation to last non-empty check using Shift+F7 command.
        /// </summary>
        readonly Stack<Either<CheckType, ProcessingRequest>> notEmptySteps;

        /// <summary>
        /// Currently viewed or being ran check.
        /// </summary>
        public CheckType CurrentCheck { get; private set; }
    
        /// <summary>
        /// Next check to be run. Could be the same as current check when Repeat is used.
        /// </summary>
        public CheckType NextCheck { get; private set; }

        /// <summary>
        /// Whether the user has navigated to Finalization page.
        /// </summary>
        public bool AtFinalization { get; set; } = false;

        public IFeaturesService FeaturesService { get; }

        public IUserPreferences UserPreferences { get; }

        /// <summary>
        /// Each subscriber receives change sets from availableChecksList. These cover the initial
        /// checks and any later Refill made by Reset.
        /// </summary>
        public IObservable<IChangeSet<CheckType>> ConnectCheckTypes()
        {
            _ = logger.TraceEnter();
            var result = availableChecksList.Connect();
            _ = logger.TraceLeave(result);
            return result;
        }

        /// <summary>
        /// The optional parameters let callers pass their own services. Otherwise EnsureGetService
        /// supplies them through the Splat locator.
        /// </summary>
        public ProcessingStepperService(
              IFeaturesService featuresService = null,
              IUserPreferences userPreferences = null)
        {
          _ = logger.TraceEnter((featuresService, userPreferences));
            FeaturesService = Locator.Current.EnsureGetService<IFeaturesService>(featuresService);
            UserPreferences =
                Locator.Current.EnsureGetService<IUserPreferences>(userPreferences);

            processingStepSubject = new Subject<Either<CheckType, ProcessingRequest>>();
            notEmptySteps = new Stack<Either<CheckType, ProcessingRequest>>();
            availableChecksList = new SourceList<CheckType>();
            availableChecksList.AddRange(FeaturesService.Features.Checks);

            // The binding is made here, before any outside code can subscribe. This way
            // lastProcessingStep follows every step the subject emits.
            processingStepSubject.BindTo(this, x => x.lastProcessingStep);

            logger.TraceLeave();
        }

        public IObservable<Either<CheckType, ProcessingRequest>> ProcessingStep => processingStepSubject;

        /// <summary>
        /// wasEmpty describes the step being left. When it is false, Next records that step so
        /// Previous can return to it.
        /// </summary>
        public void StartChecks(AppModel appModel, bool wasEmpty)
        {
            _ = logger.TraceEnter((appModel, wasEmpty));
            _ =
                Try(() =>
                {
                    // The whole report, including ChecksRun, is cleared before the first check of
                    // the new session is chosen.
                    _ = ClearReport(appModel);
                    AtFinalization = false;
                    // Preferences are read again on every call, so a selection changed since the
                    // last step is taken into account.
                    var selectedChecks = GetLatestSelectedChecks();
                    (CurrentCheck, NextCheck) = ProcessingStepperServiceHelper.GetFirstAndNextCheckForStart(
                      availableChecksList.Items.Freeze(),
                      selectedChecks.Freeze(),
                      UserPreferences.CurrentStyle
                    );

                    Next(wasEmpty);

                    return Unit.Default;
                }).IfFail(OnError);

            logger.TraceLeave();
        }

        public void JumpToNext(bool wasEmpty)
        {
            _ = logger.TraceEnter(wasEmpty);
            _ =
                Try(() =>
                {
                    AtFinalization = false;
                    var selectedChecks = GetLatestSelectedChecks();
                    // An empty selection makes Last throw. Try catches this, and OnError then
                    // sends the exception to the stream.
                    if (CurrentCheck == selectedChecks.Last())
                    {
                        // At the last selected check, finalization is emitted directly instead of
                        // calling Next. Nothing is pushed onto the history in this case.
                        GoToFinalizationPage();
                    }
                    else
                    {
                        (CurrentCheck, NextCheck) = ProcessingStepperServiceHelper.GetNextCurrentAndNextCheckForJumpToNext(
                          availableChecksList.Items.Freeze(),
                          selectedChecks.Freeze(),
                          CurrentCheck,
                          UserPreferences.CurrentStyle
                          );

                        Next(wasEmpty);
                    }
                    return Unit.Default;
                }).IfFail(OnError);

            logger.TraceLeave();
        }

        /// <summary>
        /// Runs a check again. Only its report data is cleared, not the whole report as in
        /// StartChecks.
        /// </summary>
        public void Repeat(AppModel appModel, bool wasEmpty)
        {
            _ = logger.TraceEnter((appModel, wasEmpty));
            _ =
                Try(() =>
                {
                    AtFinalization = false;
                    var selectedChecks = GetLatestSelectedChecks();
                    (CurrentCheck, NextCheck) = ProcessingStepperServiceHelper.GetNextCheckForRepeat(
                      availableChecksList.Items.Freeze(),
                      selectedChecks.Freeze(),
                      CurrentCheck,
                      UserPreferences.CurrentStyle
                    );

                    // This uses the CurrentCheck just assigned by the helper, not the value it had
                    // before the call.
                    _ = ClearReportDataForCheck(appModel, CurrentCheck);
                    appModel.CheckIsNavigatedToFromMenu = true;

                    Next(wasEmpty);
                    return Unit.Default;
                }).IfFail(OnError);

            logger.TraceLeave();
        }

        /// <summary>
        /// Example: the user leaves check A with results (wasEmpty false) for check B. Then A, as
        /// the last emitted step, is pushed, and B is emitted, so a later Previous pops A. A null
        /// or CheckType.Empty current check is emitted as ProcessingRequest.Finish.
        /// </summary>
        void Next(bool wasEmpty)
        {
            if (!wasEmpty)
                notEmptySteps.Push(lastProcessingStep);

            Either<CheckType, ProcessingRequest> nextStep =
              CurrentCheck != null && CurrentCheck != CheckType.Empty ?
              (Either<CheckType, ProcessingRequest>)CurrentCheck : ProcessingRequest.Finish;

            processingStepSubject.OnNext(nextStep);
        }

        /// <summary>
        /// Cancels when there is no current check, when the current check is first in the sorted
        /// selection, or when the history is empty. A check missing from the sorted list gets index
        /// -1, so it still goes back if history exists.
        /// </summary>
        public void Previous()
        {
            _ = logger.TraceEnter();
            _ =
                Try(() =>
                {
                    if (CurrentCheck == null)
                    {
                        processingStepSubject.OnNext(ProcessingRequest.Cancel);
                        return Unit.Default;
                    }

                    var selectedChecks = GetLatestSelectedChecks();
                    var sorted = ProcessingStepperServiceHelper.GetUserSelectedChecksFromAvailableChecks(
                      availableChecksList.Items.Freeze(), selectedChecks.Freeze()
                    );
                    var currentIndex = sorted.IndexOf(CurrentCheck);
                    if (currentIndex == 0 || notEmptySteps.Count == 0)
                    {
                        processingStepSubject.OnNext(ProcessingRequest.Cancel);
                        return Unit.Default;
                    }

                    var lastStep = notEmptySteps.Pop();

                    // Only a check step updates CurrentCheck. A popped request is emitted and
                    // leaves CurrentCheck and NextCheck unchanged.
                    lastStep.IfLeft(checkType => CurrentCheck = checkType);

                    // Popping does not push anything, but the emission updates lastProcessingStep
                    // through the binding.
                    processingStepSubject.OnNext(lastStep);

                    return Unit.Default;
                }).IfFail(OnError);

            logger.TraceLeave();
        }

        /// <summary>
        /// Both this method and GoToReportsPage set AtFinalization. They differ only in the request
        /// they emit.
        /// </summary>
        public void GoToFinalizationPage()
        {
            _ = logger.TraceEnter();
            AtFinalization = true;
            processingStepSubject.OnNext(ProcessingRequest.Finalization);
            logger.TraceLeave();
        }

        public void GoToReportsPage()
        {
            _ = logger.TraceEnter();
            AtFinalization = true;
            processingStepSubject.OnNext(ProcessingRequest.Finish);
            logger.TraceLeave();
        }

        /// <summary>
        /// Handles a jump to a check chosen from the menu. The last step is pushed whether or not
        /// it was empty, and NextCheck is not changed.
        /// </summary>
        public AppModel RequestCheckType(AppModel appModel, CheckType checkType)
        {
            _ = logger.TraceEnter((appModel, checkType));
            CurrentCheck = checkType;
            appModel = ClearReportDataForCheck(appModel, checkType);
            appModel.CheckIsNavigatedToFromMenu = true;
            // Pushed before emitting, because the emission replaces lastProcessingStep.
            notEmptySteps.Push(lastProcessingStep);

            processingStepSubject.OnNext(checkType);
            var result = appModel;
            _ = logger.TraceLeave(result);
            return result;
        }

        /// <summary>
        /// Emits nothing on the stream. It only clears the current check and history, restores the
        /// full available checks list and clears the report.
        /// </summary>
        public AppModel Reset(AppModel appModel)
        {
            _ = logger.TraceEnter((appModel));
            CurrentCheck = null;

            notEmptySteps.Clear();

            availableChecksList.Refill(FeaturesService.Features.Checks);
            var result = ClearReport(appModel);
            _ = logger.TraceLeave(result);
            return result;
        }

        /// <summary>
        /// Each part is replaced only when it is non-empty. The same AppModel instance is returned
        /// after these assignments.
        /// </summary>
        AppModel ClearReport(AppModel appModel)
        {
            if (!appModel.MainReportData.IsEmpty)
            {
                appModel.MainReportData = ChangesReportService.ClearReport(appModel.MainReportData);
            }

            if (!appModel.ReverseReportData.IsEmpty)
            {
                appModel.ReverseReportData = ChangesReportService.ClearReport(appModel.ReverseReportData);
            }

            if (!appModel.ChecksRun.IsEmpty)
            {
                appModel.ChecksRun = ChangesReportService.ClearChecksRun(appModel.ChecksRun);
            }

            return appModel;
        }

        /// <summary>
        /// Unlike ClearReport, this leaves ChecksRun untouched and removes only the given check's
        /// entries.
        /// </summary>
        AppModel ClearReportDataForCheck(AppModel appModel, CheckType check)
        {
            if (!appModel.MainReportData.IsEmpty)
            {
                appModel.MainReportData = ChangesReportService.ClearReportDataForCheck(appModel.MainReportData, check);
            }

            if (!appModel.ReverseReportData.IsEmpty)
            {
                appModel.ReverseReportData = ChangesReportService.ClearReportDataForCheck(appModel.ReverseReportData, check);
            }

            return appModel;
        }

        /// <summary>
        /// ToList takes a snapshot, so every later lookup in one call works on the same selection.
        /// </summary>
        List<CheckType> GetLatestSelectedChecks() => UserPreferences.GetPowerPointSelectedChecks(FeaturesService).ToList();

        Unit OnError(Exception ex)
        {
            // Reports the failure as an error on the stream instead of letting it escape the
            // caller. In Rx a subject sends no further notifications after OnError.
            processingStepSubject.OnError(ex);
            return Unit.Default;
        }

        /// <summary>
        /// Emits a cancel request without changing the current check, the history or the
        /// finalization flag.
        /// </summary>
        internal void Cancel()
        {
            processingStepSubject.OnNext(ProcessingRequest.Cancel);
        }
    }
}
