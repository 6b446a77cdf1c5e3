using System;

namespace PerfectIt.Shared.Reports
{
    // Written new: the report generators mark their methods [Cursive(Level.Info)] and the first commit declares
    // neither name. It is a marker with the trace level it names; nothing reads it at run time.
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CursiveAttribute : Attribute
    {
        public CursiveAttribute(Level level) => Level = level;

        public Level Level { get; }
    }

    public enum Level
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error
    }
}
