/*
 * Works like an eager navigation wrapper but defers creating the view model. The factory runs on
 * the first read of ViewModel. If nothing reads it earlier, the navigation command itself triggers
 * that read on the main thread. Construction is traced with entry, timestamps and any rethrown
 * exception.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using TorvoTor.Logging.NLog;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using ReactiveUI;

namespace PerfectIt.ViewModels.Models
{
    public class LazyNavigation<TViewModel> where TViewModel : class, IRoutableViewModel
    {

        /// <summary>
        /// A Lazy built from a factory alone is thread-safe, so the factory runs at most once. If
        /// the factory throws, the exception is cached and rethrown on later reads.
        /// </summary>
        private readonly Lazy<TViewModel> _viewModelLazy;

        public ReactiveCommand<Unit, IDisposable> NavigateTo { get; }
        public TViewModel ViewModel => _viewModelLazy.Value;

        public LazyNavigation(Func<TViewModel> vmFactory)
        {
            const string methodName = ".ctor(Func`1)";
            var argumentNames = new[] { nameof(vmFactory) };
            var argumentValues = new object[] { vmFactory };
            Logger.TraceEnter(methodName, null, argumentNames, argumentValues);
            long initialTime = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                _viewModelLazy = new Lazy<TViewModel>(vmFactory);

                // ViewModel is read twice inside the scheduled action, and both reads return the
                // same cached instance.
                NavigateTo = ReactiveCommand.Create(() => RxApp.MainThreadScheduler.Schedule(
                    () => (ViewModel.HostScreen.Router.Navigate.Execute(ViewModel)).Subscribe()));
            }
            catch (Exception exception)
            {
                var exceptionNames = new[] { "$exception" };
                var exceptionValues = new object[] { exception };
                Logger.TraceLeave(methodName, null, initialTime, System.Diagnostics.Stopwatch.GetTimestamp(), exceptionNames, exceptionValues);
                throw;
            }
            Logger.TraceLeave(methodName, null, initialTime, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }

        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(LazyNavigation<TViewModel>));
    }
}
