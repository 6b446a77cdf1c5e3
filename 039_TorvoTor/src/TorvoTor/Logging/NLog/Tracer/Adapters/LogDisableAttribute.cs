using System;

namespace TorvoTor.Logging.NLog.Tracer.Adapters
{
    /// <summary>Marks a member kept out of logging.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Field, Inherited = true)]
    public class LogDisableAttribute : Attribute { }
}
