using System;

// Written anew: the attribute WordRangesHelpers names through `using Tracer;` is declared
// nowhere in the first commit. It only marks a method; nothing reads it at run time.
namespace Tracer
{
    /// <summary>Marks a method whose exit is traced, with parameters and result value when asked.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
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
