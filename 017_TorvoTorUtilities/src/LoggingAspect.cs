using System;
using System.Diagnostics;

namespace TorvoTor.Utilities
{
    /// <summary>
    /// Entry and exception tracing for static helpers: TraceEnter notes the calling method with its
    /// arguments and returns that note, TraceException notes a failure of the call it names.
    /// </summary>
    public static class LoggingAspect
    {
        public static string TraceEnter(params object[] arguments)
        {
            var call = new StackFrame(1).GetMethod()?.Name + "(" + string.Join(", ", arguments ?? new object[0]) + ")";
            Trace.WriteLine("Entering " + call);
            return call;
        }

        public static void TraceException(string call, Exception exception) =>
            Trace.WriteLine("Exception in " + call + ": " + exception);
    }
}
