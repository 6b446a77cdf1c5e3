using System;

namespace TorvoTor.Logging.NLog.Tracer.Attributes
{
    /// <summary>What a [Trace] attribute records on entry and exit.</summary>
    [Flags]
    public enum TraceOptions
    {
        None = 0,
        EntryInputs = 1,
        EntryCallerMethod = 2,
        ExitInDebugBuild = 4,
        ExitResult = 8,
        All = EntryInputs | EntryCallerMethod | ExitResult
    }

    /// <summary>Flags given to [Trace]: Tracing.Entry.Inputs | Tracing.Exit.None ...</summary>
    public static class Tracing
    {
        public const TraceOptions All = TraceOptions.All;

        public static class Entry
        {
            public const TraceOptions Inputs = TraceOptions.EntryInputs;
            public const TraceOptions CallerMethod = TraceOptions.EntryCallerMethod;
        }

        public static class Exit
        {
            public const TraceOptions None = TraceOptions.None;
            public const TraceOptions InDebugBuild = TraceOptions.ExitInDebugBuild;
        }
    }

    /// <summary>Marks a type or member for enter/leave tracing.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class TraceAttribute : Attribute
    {
        public TraceAttribute() : this(TraceOptions.All) { }
        public TraceAttribute(TraceOptions options) { Options = options; }

        public TraceOptions Options { get; }

        /// <summary>Sub-folder of the log folder the trace goes to.</summary>
        public string LogDir { get; set; }

        public LogLevel LogLevel { get; set; } = LogLevel.On;
    }

    /// <summary>Marks a type whose members are traced with a type-level logger.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = true)]
    public class TraceLoggerAttribute : Attribute { }

    /// <summary>Marks a type whose trace entries carry a unique id per call.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method, Inherited = true)]
    public class TraceGuidAttribute : Attribute { }

    /// <summary>Marks a type or member traced through the logging aspect.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property, Inherited = true)]
    public class TraceLoggingAspectAttribute : Attribute { }

    /// <summary>Marks a type whose every member is traced on entry and exit.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = true)]
    public class ClassTracerAttribute : Attribute { }
}
