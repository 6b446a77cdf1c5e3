/*
 * Wraps one TaskType as a list box item whose GoCommand marks the item as Processed. The command
 * only emits Unit, and a subscription made in the constructor reacts to each emitted value by
 * setting the flag through the main thread scheduler.
 */
using TorvoTor.PerfectIt.DataTypes.Tasks;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Reactive.Concurrency;
using System.Reactive;
using Ardalis.GuardClauses;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.PowerPoint.ViewModels.UserControls
{
    public class AdditionalTaskListBoxItemViewModel : ReactiveObject, IActivatableViewModel
    {
        //---------------------------------------------------------------------------------------------
        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(AdditionalTaskListBoxItemViewModel));
        //-------------------------------------------------------------------------------------------------------------
        public AdditionalTaskListBoxItemViewModel(TaskType taskType)
        {
            // A null task type throws here, so TaskType is never null after construction.
            Guard.Against.Null(taskType, nameof(taskType));
            this.TaskType = taskType;
            this.Activator = new ViewModelActivator();
            // The command body just returns Unit.Default; its stream of results drives the
            // Processed flag below.
            this.GoCommand = ReactiveCommand.Create(() => Unit.Default);
            this.GoCommand
                .Subscribe(_ =>
                {
                    // Processed is set through the main thread scheduler rather than directly, so
                    // the change notification raised by [Reactive] comes on that thread; further
                    // executions set true again, and nothing here resets it.
                    Scheduler.Schedule(RxApp.MainThreadScheduler, 
                        () => Processed = true);
                });
        }

        //-------------------------------------------------------------------------------------------------------------
        public ViewModelActivator Activator { get; }
        
        //-------------------------------------------------------------------------------------------------------------
        public ReactiveCommand<Unit, Unit> GoCommand { get; }

        //-------------------------------------------------------------------------------------------------------------
        public TaskType TaskType { get; }

        //-------------------------------------------------------------------------------------------------------------
        [Reactive]
        public bool Processed { get; private set; }
    }
}
