// Written new: RecordMethod.Parameters(...) records the calling method and its arguments for
// tracing; disposing the result records the leave.
using System;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.Logging.NLog.Tracer
{
    public static class RecordMethod
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(RecordMethod));

        public static IDisposable Parameters(params object[] arguments)
        {
            var method = new StackFrame(1, false).GetMethod();
            return Logger.TraceEnterAndLeave(method?.DeclaringType?.Name + "." + method?.Name, arguments);
        }
    }
}
