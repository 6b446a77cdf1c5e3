using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.Logging.NLog.Tracer
{
    /// <summary>Whether a [Trace] attribute writes its trace.</summary>
    public enum LogLevel { Off, On }

    /// <summary>How much the tracer writes.</summary>
    public enum TracerLevel { Basic, Advanced, Detailed }

    public static class TracerConfiguration
    {
        /// <summary>Set at start-up from the settings; Advanced until then.</summary>
        public static TracerLevel Level { get; set; } = TracerLevel.Advanced;
    }

    /// <summary>Marks a member for enter/leave tracing.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class TracerAttribute : Attribute { }

    /// <summary>Marks a type traced through the tracing aspect.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property, Inherited = true)]
    public class TraceAspectAttribute : Attribute { }

    /// <summary>
    /// Scope tracer: writes the method's arguments when made and its leaving when disposed;
    /// Return logs the value returned.
    /// </summary>
    public class MethodTracer : IDisposable
    {
        private readonly IDisposable _scope;
        private readonly LoggerAdapter _logger;

        public MethodTracer(LoggerAdapter logger, Dictionary<string, object> arguments, bool logResult)
        {
            _logger = logger;
            var names = arguments?.Keys.ToArray() ?? new string[0];
            var values = arguments?.Values.ToArray() ?? new object[0];
            _scope = logger.TraceEnter(names, values);
        }

        public T Return<T>(T value) => _logger.TraceLeave(value);

        public void Dispose() => _scope.Dispose();
    }

    /// <summary>Scope tracer that writes entering when made and leaving when disposed.</summary>
    public class MethodReturnTracer : IDisposable
    {
        private readonly IDisposable _scope;

        public MethodReturnTracer(LoggerAdapter logger)
        {
            _scope = logger.TraceEnter(new string[0], new object[0]);
        }

        public void Dispose() => _scope.Dispose();
    }
}
