using System;
using System.Diagnostics;
using System.Linq;

namespace Tracer
{
    /// <summary>Marks a method whose entry is traced, with its parameters when logParams is set.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, Inherited = true)]
    public class EntryTracerAttribute : Attribute
    {
        public EntryTracerAttribute(bool logParams = false) { LogParams = logParams; }

        public bool LogParams { get; }
    }

    /// <summary>Marks a method whose exit is traced, with parameters and result value when asked.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, Inherited = true)]
    public class ExitTracerAttribute : Attribute
    {
        public ExitTracerAttribute(bool logParams = false, bool logResultValue = false)
        {
            LogParams = logParams;
            LogResultValue = logResultValue;
        }

        public bool LogParams { get; }
        public bool LogResultValue { get; }
    }
}

namespace TorvoTor.Tracing
{
    public static class TracerAdapter
    {
        /// <summary>Static tracing scopes: using (EnterExit(name, value, ...)) { ... }.</summary>
        public static class Tracer
        {
            public static IDisposable EnterExit(params object[] arguments)
            {
                var method = new StackFrame(1, false).GetMethod();
                var type = method?.DeclaringType ?? typeof(Tracer);
                return global::TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(type)
                    .TraceMethod(method?.Name, arguments);
            }
        }
    }
}

namespace PerfectId.Logging
{
    public static class Attributes
    {
        /// <summary>How often an operator's result is logged by [AutoTrace].</summary>
        public enum LogOperatorResults { Always, OncePerMethod }

        /// <summary>Marks a member traced automatically.</summary>
        [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Class, Inherited = true)]
        public class AutoTraceAttribute : Attribute
        {
            public AutoTraceAttribute(LogOperatorResults logOperatorResults) { LogOperatorResults = logOperatorResults; }

            public LogOperatorResults LogOperatorResults { get; }
        }
    }
}
