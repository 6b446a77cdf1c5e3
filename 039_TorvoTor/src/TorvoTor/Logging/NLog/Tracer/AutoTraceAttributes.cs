using System;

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
