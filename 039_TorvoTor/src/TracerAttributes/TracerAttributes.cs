/*
 * Declares marker attributes that select which types and members are traced, excluded from
 * tracing, or have their return value kept out of tracing; none of them has behavior beyond the
 * Target property some carry.
 */
using System;

namespace TracerAttributes
{
    /// <summary>
    /// AllowMultiple lets TraceOn appear several times on one element, and Inherited makes it apply
    /// to derived classes and overriding members as well.
    /// </summary>
    [AttributeUsage(
        validOn:
            AttributeTargets.Class |
            AttributeTargets.Struct |
            AttributeTargets.Constructor |
            AttributeTargets.Method |
            AttributeTargets.Property,
        AllowMultiple = true, Inherited = true)]
    public class TraceOn : Attribute
    {
        public TraceOn() { }
        /// <summary>
        /// Sets Target positionally, for example [TraceOn(someTarget)]; the parameterless form
        /// leaves it at the enum's default value.
        /// </summary>
        public TraceOn(TraceTarget traceTarget) { Target = traceTarget; }

        public TraceTarget Target { get; set; }
    }

    /// <summary>
    /// Unlike TraceOn, NoTrace can also be placed on parameters.
    /// </summary>
    [AttributeUsage(
        validOn:
            AttributeTargets.Class |
            AttributeTargets.Struct |
            AttributeTargets.Constructor |
            AttributeTargets.Method |
            AttributeTargets.Parameter |
            AttributeTargets.Property,
        AllowMultiple = true, Inherited = true)]
    public class NoTrace : Attribute { }
}

namespace TracerAttributes
{
    /// <summary>
    /// Marks a member whose return value is kept out of tracing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class NoReturnTrace : Attribute { }
}

namespace TracerAttributes
{
    /// <summary>
    /// Marks a type or member for tracing, like TraceOn.
    /// </summary>
    [AttributeUsage(
        validOn:
            AttributeTargets.Class |
            AttributeTargets.Struct |
            AttributeTargets.Constructor |
            AttributeTargets.Method |
            AttributeTargets.Property,
        AllowMultiple = true, Inherited = true)]
    public class TraceAttribute : Attribute
    {
        /// <summary>
        /// With no constructor parameter, Target is set only through a named argument, as in
        /// [Trace(Target = ...)].
        /// </summary>
        public TraceTarget Target { get; set; }
    }
}
