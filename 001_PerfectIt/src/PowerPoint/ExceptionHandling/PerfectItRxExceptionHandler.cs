/*
 * Turns each exception it observes into an RxUnhandledExceptionEventArgs message with a HardReset
 * result and publishes it on a message bus from ReactiveUI's main-thread scheduler. The
 * constructor stores the AppModel, whose AppInstanceGuid becomes the message contract, and a bus
 * resolved through the Splat locator. OnNext and OnError do the same work, and each callback first
 * breaks into an attached debugger.
 */
namespace PerfectIt.PowerPoint.ExceptionHandling {
    using System;
    using System.Diagnostics;
    using System.Reactive.Concurrency;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using PerfectIt.PowerPoint.Configuration;
    using PerfectIt.PowerPoint.Models;
    using PerfectIt.PowerPoint.Extensions;
    using PerfectIt.Shared.Events;
    using PerfectIt.Shared.ExceptionHandling;
    using ReactiveUI;

    public class PerfectItRxExceptionHandler : IObserver<Exception> {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(PerfectItRxExceptionHandler));

        public PerfectItRxExceptionHandler(AppModel appModel, IMessageBus messageBus = null) {
            // Every member uses the same trace pattern: enter with argument names and values, then
            // leave with the start and end timestamps. On failure the exception is logged under
            // "$exception" and rethrown unchanged.
            Logger.TraceEnter(".ctor(AppModel, IMessageBus)", null, new[] {"appModel", "messageBus"}, new object[] {appModel, messageBus});
            var sw = Stopwatch.GetTimestamp();

            try {
                this.AppModel = appModel;
                // The property holds what EnsureGetService on Splat's current locator returns for
                // the optional argument, not the argument itself. A failure there is traced and
                // rethrown, so construction fails.
                this.MessageBus = Splat.Locator.Current.EnsureGetService<IMessageBus>(messageBus);
            }
            catch (Exception exception) {
                Logger.TraceLeave(".ctor(AppModel, IMessageBus)", null, sw, Stopwatch.GetTimestamp(), new[] {"$exception"}, new object[] {exception});
                throw;
            }

            Logger.TraceLeave(".ctor(AppModel, IMessageBus)", null, sw, Stopwatch.GetTimestamp(), null, null);
        }

        public AppModel AppModel { get; }
        public IMessageBus MessageBus { get; }

        public void OnCompleted() {
            Logger.TraceEnter("OnCompleted()", null, null, null);
            var sw = Stopwatch.GetTimestamp();

            try {
                // Stops only when a debugger is attached, so the exception can be inspected where
                // it reaches this observer. In normal runs this check has no effect.
                if (Debugger.IsAttached) {
                    Debugger.Break();
                }

                RxApp.MainThreadScheduler.Schedule(
                    () => { throw new NotImplementedException(); });
            }
            catch (Exception exception) {
                Logger.TraceLeave("OnCompleted()", null, sw, Stopwatch.GetTimestamp(), new[] {"$exception"}, new object[] {exception});
                throw;
            }

            Logger.TraceLeave("OnCompleted()", null, sw, Stopwatch.GetTimestamp(), null, null);
        }

        public void OnError(Exception error) {
            Logger.TraceEnter("OnError(Exception)", null, new []{"error"}, new []{(object) error});
            var sw = Stopwatch.GetTimestamp();

            try {
                if (Debugger.IsAttached) {
                    Debugger.Break();
                }

                // The send is scheduled on ReactiveUI's main-thread scheduler rather than done
                // inline, so subscribers run later on that thread. The surrounding try covers only
                // the scheduling, not the send. The app instance guid is passed as the bus
                // contract.
                RxApp.MainThreadScheduler.Schedule(() => { this.MessageBus.SendMessage(RxUnhandledExceptionEventArgs.New(this, error, ExceptionFormResult.HardReset), this.AppModel.AppInstanceGuid); });
            }
            catch (Exception exception) {
                Logger.TraceLeave("OnError(Exception)", null, sw, Stopwatch.GetTimestamp(), new[] {"$exception"}, new object[] {exception});
                throw;
            }

            Logger.TraceLeave("OnError(Exception)", null, sw, Stopwatch.GetTimestamp(), null, null);
        }

        public void OnNext(Exception value) {
            Logger.TraceEnter("OnNext(Exception)", null, new []{"value"}, new []{ (object) value});
            var sw = Stopwatch.GetTimestamp();

            try {
                if (Debugger.IsAttached) {
                    Debugger.Break();
                }

                // Same path as OnError: every value is published as an unhandled error with a
                // fixed HardReset result.
                RxApp.MainThreadScheduler.Schedule(() => { this.MessageBus.SendMessage(RxUnhandledExceptionEventArgs.New(this, value, ExceptionFormResult.HardReset), AppModel.AppInstanceGuid); });
            }
            catch (Exception exception) {
                Logger.TraceLeave("OnNext(Exception)", null, sw, Stopwatch.GetTimestamp(), new[] {"$exception"}, new object[] {exception});
                throw;
            }

            Logger.TraceLeave("OnNext(Exception)", null, sw, Stopwatch.GetTimestamp(), null, null);
        }
    }
}
