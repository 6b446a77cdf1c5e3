/*
 * Pairs a ready-made routable view model with a command that navigates its host screen's router to
 * it. The constructor is traced: entry is logged with its argument, and exit with start and end
 * timestamps, including when an exception is rethrown.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using TorvoTor.Logging.NLog;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using ReactiveUI;

namespace PerfectIt.ViewModels.Models
{
    public class ActiveNavigation<TViewModel> where TViewModel : class, IRoutableViewModel
    {
        public ReactiveCommand<Unit, IDisposable> NavigateTo { get; }

        public TViewModel ViewModel { get; }

        public ActiveNavigation(TViewModel vm)
        {
            const string methodName = ".ctor(TViewModel)";
            var argumentNames = new[] { nameof(vm) };
            var argumentValues = new object[] { vm };
            Logger.TraceEnter(methodName, null, argumentNames, argumentValues);
            long initialTime = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                ViewModel = vm;

                // Each execution queues the navigation on the main-thread scheduler and returns
                // that scheduled item's IDisposable. Subscribe is what actually starts the
                // router's Navigate command.
                NavigateTo = ReactiveCommand.Create(() => RxApp.MainThreadScheduler.Schedule(
                    () => (ViewModel.HostScreen.Router.Navigate.Execute(ViewModel)).Subscribe()));
            }
            catch (Exception exception)
            {
                // Logging the exception before rethrowing keeps the enter and leave trace records
                // paired.
                var exceptionNames = new[] { "$exception" };
                var exceptionValues = new object[] { exception };
                Logger.TraceLeave(methodName, null, initialTime, System.Diagnostics.Stopwatch.GetTimestamp(), exceptionNames, exceptionValues);
                throw;
            }
            Logger.TraceLeave(methodName, null, initialTime, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }

        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(ActiveNavigation<TViewModel>));
    }
}
