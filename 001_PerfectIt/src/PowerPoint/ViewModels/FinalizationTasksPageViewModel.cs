using System;
using System.Collections.ObjectModel;
using System.Reactive;
using Unit = System.Reactive.Unit;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Ardalis.GuardClauses;
using DynamicData;
using DynamicData.Binding;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Tasks;
using LanguageExt;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.ViewModels.UserControls;
using PerfectIt.ViewModels.Models;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;

namespace PerfectIt.PowerPoint.ViewModels;

/// <summary>
/// A viewmodel which represents the finalization tasks.
/// </summary>
public class FinalizationTasksPageViewModel : ReactiveObject, IRoutableViewModel, IActivatableViewModel
{
    private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof (FinalizationTasksPageViewModel));

    private readonly SourceCache<TaskType, TaskId> tasksCache;

    /// <summary>
    /// Initializes a new instance of the <see cref="FinalizationTasksPageViewModel" /> class.
    /// </summary>
    public FinalizationTasksPageViewModel(
        IScreen hostScreen,
        IFeaturesService featuresService,
        LazyNavigation<JumpToCheckViewModel> jumpToCheckNavigation,
        ActiveNavigation<ReportsViewModel> reportsNavigation)
    {
        using (Logger.TraceMethod(
            parameters: (
                (nameof(hostScreen), hostScreen),
                (nameof(featuresService), featuresService),
                (nameof(jumpToCheckNavigation), jumpToCheckNavigation),
                (nameof(reportsNavigation), reportsNavigation))))
        {
            Guard.Against.Null(hostScreen);
            HostScreen = hostScreen;
            
            JumpToCheckNavigation = jumpToCheckNavigation;
            ReportsNavigation = reportsNavigation;

            Activator = new ViewModelActivator();

            // Tasks are keyed by their Id, so two tasks with the same Id collapse into one entry.
            tasksCache = new SourceCache<TaskType, TaskId>(taskType => taskType.Id);

            // This helps us get an idea of which tasks we can run
            LoadAdditionalTasksCommand = ReactiveCommand.Create(() => featuresService.Features.CleanupTasks.ToSeq());
            // Refill clears the cache and then adds the given tasks, so each load shows only the
            // latest set and stale tasks disappear.
            LoadAdditionalTasksCommand.Subscribe(tasks => tasksCache.Refill(tasks));

            // When this viewmodel is activated, we want to start looking for which optional tasks the user will want to
            // run
            this.WhenActivated(d =>
            {
                // As we have a source cache at this point, populate the list
                tasksCache.Connect()
                          .Transform(taskType => new AdditionalTaskListBoxItemViewModel(taskType))
                          .ObserveOn(RxApp.MainThreadScheduler)
                          .Bind(out additionalTaskListBoxItems)
                          .Subscribe()
                          .DisposeWith(d);

                // The command runs only after the binding above subscribes, so the first refill is
                // already observed by the list.
                LoadAdditionalTasksCommand.Execute().Subscribe().DisposeWith(d);
            });

            // This repeats the assignment made earlier in the constructor with the same value.
            ReportsNavigation = reportsNavigation;
        }
    }

    public ReactiveCommand<Unit, Seq<TaskType>> LoadAdditionalTasksCommand { get; }

    /// <summary>
    /// This field is null until the first activation, because Bind assigns it only when the
    /// pipeline is built.
    /// </summary>
    ReadOnlyObservableCollection<AdditionalTaskListBoxItemViewModel> additionalTaskListBoxItems;

    /// <summary>
    /// Views should read this only after activation; before that it returns null.
    /// </summary>
    public ReadOnlyObservableCollection<AdditionalTaskListBoxItemViewModel> AdditionalTaskListBoxItems
        => additionalTaskListBoxItems;

    /// <summary>
    /// Defines the host screen for the task pane.
    /// </summary>
    public IScreen HostScreen { get; }

    /// <summary>
    /// The URL path segment.
    /// </summary>
    public string UrlPathSegment => "FinalizationTasksPageViewModel";

    /// <inheritdoc />
    public ViewModelActivator Activator { get; }
    
    /// <summary>
    /// A lazy navigation which we use when we want to jump to a lazy navigation
    /// </summary>
    public LazyNavigation<JumpToCheckViewModel> JumpToCheckNavigation { get; }
    
    /// <summary>
    /// The model which represents the non-lazy reports view-model.
    /// </summary>
    public ActiveNavigation<ReportsViewModel> ReportsNavigation { get; }
}
