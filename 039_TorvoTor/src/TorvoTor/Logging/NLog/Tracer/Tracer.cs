// Written new: the static trace calls (Tracer.Enter / Tracer.Leave) that some callers make
// instead of keeping a LoggerAdapter of their own; they go to this class's LoggerAdapter.
using System;
using System.Runtime.CompilerServices;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.Logging.NLog.Tracer
{
    public static class Tracer
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(Tracer));

        /// <summary>
        /// Traces entry to the method with its arguments (names and values in turn); disposing the
        /// result traces the leave.
        /// </summary>
        public static IDisposable Enter(string methodName, params object[] namesAndValues) =>
            Logger.TraceEnterAndLeave(methodName, namesAndValues);

        public static T Leave<T>(T result, [CallerMemberName] string methodName = "") =>
            Logger.TraceLeave(methodName, result);
    }
}
