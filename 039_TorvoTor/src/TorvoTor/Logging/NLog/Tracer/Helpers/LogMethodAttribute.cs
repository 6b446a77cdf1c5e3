using System;

namespace TorvoTor.Logging.NLog.Tracer.Helpers
{
    /// <summary>Marks a method whose calls are logged.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, Inherited = true)]
    public class LogMethodAttribute : Attribute { }
}
