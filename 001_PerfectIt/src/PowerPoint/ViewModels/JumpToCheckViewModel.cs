/*
 * Builds a routable page that lists the stepper service's check types as jump items and turns any
 * item's request into a back navigation on the host router. Each activation reads the finalization
 * feature flag, records whether the stepper is at finalization, and rebuilds the item list. The
 * finalization and reports commands hand off to the stepper service, while the restart, repeat and
 * next-check commands only emit a value for their subscribers.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Ardalis.GuardClauses;
using DynamicData;
using DynamicData.Binding;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Checks;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.ViewModels.UserControls;
using PerfectIt.Services;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;

namespace PerfectIt.PowerPoint.ViewModels;

/// <summary>
/// A viewmodel which we use to manage a workspace which represents the idea of allowing the user to restart if
/// desired.
/// </summary>
public class JumpToCheckViewModel : ReactiveObject, IRoutableViewModel, IActivatableViewModel
{
    private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof (JumpToCheckViewModel));

    ReadOnlyObservableCollection<CheckTypeJumpViewModel> checkTypeViewModels;

    private readonly ProcessingStepperService processingStepperService;

    /// <summary>
    /// Initializes a new instance of the <see cref="JumpToCheckViewModel" /> class.
    /// </summary>
    public JumpToCheckViewModel(
        IScreen hostScreen,
        IFeaturesService featuresService,
        ProcessingStepperService processingStepperService)
    {
        using (Logger.TraceMethod(
            parameters: (
                (nameof(hostScreen), hostScreen),
                (nameof(featuresService), featuresService),
                (nameof(processingStepperService), processingStepperService))))
        {
            Guard.Against.Null(hostScreen);
            HostScreen = hostScreen;

            this.processingStepperService = processingStepperService;
            FeaturesService = Locator.Current.EnsureGetService(featuresService);

            Activator = new ViewModelActivator();

            RequestNavigateToCheckType = ReactiveCommand.Create<CheckType, CheckType>(checkType => checkType);
            // The chosen check type passes through unchanged but is ignored here; the back
            // navigation is scheduled on the main thread scheduler rather than run inline.
            RequestNavigateToCheckType.Subscribe(_ =>
            {
                RxApp.MainThreadScheduler.Schedule(
                    () => { hostScreen.Router.NavigateBack.Execute().Subscribe(); });
            });

            // These are defined to allow users to jump to various places
            RestartCommand   = ReactiveCommand.Create(() => Unit.Default);
            // Like RestartCommand, these emit Unit.Default and do nothing else here, so their
            // effect comes only from whatever subscribes to them.
            RepeatCheckCommand = ReactiveCommand.Create(() => Unit.Default);
            JumpToNextCheckCommand = ReactiveCommand.Create(() => Unit.Default);
            GoToFinalizationCommand = ReactiveCommand.Create(GoToFinalizationPage);
            GoToReportsCommand = ReactiveCommand.Create(GoToReportsPage);

            // When this viewmodel is activated, we want to start looking for which optional checks the user will want
            // to be bothered by
            this.WhenActivated(d =>
            {
                // Re-evaluated on every activation, so a change in available features shows up the
                // next time the page is activated.
                Finalization = FeaturesService.AvailableFeatures.HasFlag(FeatureFlags.FinalizationTasks);
                CheckIfAtFinalizationOrCheck();

                // Each change to the check types rebuilds the bound list. Throttle keeps only the
                // last list of a burst within 100 ms. Merge combines every item's navigation
                // requests, and Switch drops the previous list's items, so only current items can
                // invoke RequestNavigateToCheckType. All of this is disposed on deactivation.
                this.processingStepperService.ConnectCheckTypes()
                   .Transform(checkType => new CheckTypeJumpViewModel(checkType))
                   .ObserveOn(RxApp.MainThreadScheduler)
                   .Bind(out checkTypeViewModels)
                   .ToCollection()
                   .Throttle(TimeSpan.FromMilliseconds(100))
                   .Select(col => col.Select(s => s.RequestNavigateToCheckType).Merge())
                   .Switch()
                   .InvokeCommand(this, x => x.RequestNavigateToCheckType)
                   .DisposeWith(d);
            });
        }
    }

    /// <summary>
    /// Define the host screen for the task.
    /// </summary>
    public IScreen HostScreen { get; }

    public IFeaturesService FeaturesService { get; }

    /// <inheritdoc />
    public string UrlPathSegment => "JumpToCheckViewModel";

    /// <inheritdoc />
    public ViewModelActivator Activator { get; }

    /// <summary>
    /// Null until the first activation runs Bind, so views must not read it before then.
    /// </summary>
    public ReadOnlyObservableCollection<CheckTypeJumpViewModel> CheckTypeViewModels
        => checkTypeViewModels;

    public ReactiveCommand<CheckType, CheckType> RequestNavigateToCheckType { get; }

    public ReactiveCommand<Unit, Unit> RestartCommand { get; }

    public ReactiveCommand<Unit, Unit> RepeatCheckCommand { get; }

    public ReactiveCommand<Unit, Unit> JumpToNextCheckCommand { get; }

    public ReactiveCommand<Unit, Unit> GoToFinalizationCommand { get; }

    public ReactiveCommand<Unit, Unit> GoToReportsCommand { get; }
    
    [Reactive]
    public bool OnCheck { get; set; }

    [Reactive]
    public bool Finalization { get; set; }

    /// <summary>
    /// OnCheck is always the inverse of AtFinalization at activation time; it is not refreshed if
    /// the stepper moves while the page stays active.
    /// </summary>
    private void CheckIfAtFinalizationOrCheck()
    {
        if (processingStepperService.AtFinalization)
        {
            OnCheck = false;
        }
        else
        {
            OnCheck = true;
        }
    }

    /// <summary>
    /// Navigation here is left entirely to the stepper service; this view model does not touch the
    /// router.
    /// </summary>
    private void GoToFinalizationPage() => processingStepperService.GoToFinalizationPage();

    private void GoToReportsPage() => processingStepperService.GoToReportsPage();
}
