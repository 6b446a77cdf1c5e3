using System;

// Written anew: the attribute WordFeaturesService names through `using Tracer;` is declared
// nowhere in the first commit. It only marks a method; nothing reads it at run time.
namespace Tracer
{
    /// <summary>Marks a method or constructor whose entry is traced, with parameters when asked.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, Inherited = true)]
    public class EntryTracerAttribute : Attribute
    {
        public EntryTracerAttribute(bool logParams = false) => LogParams = logParams;

        public bool LogParams { get; }
    }
}
