using System;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.TraceWrapper
{
    /// <summary>
    /// Entry tracing for static helpers that log through a LoggerAdapter: the method, its generic
    /// parameters and its arguments (an anonymous object).
    /// </summary>
    public static class TraceWrapper
    {
        public static void TraceEnter2(LoggerAdapter logger, string methodInfo, Tuple<string, string>[] configParameters, object arguments) =>
            logger?.TraceValue("Entering " + methodInfo, arguments);
    }
}
