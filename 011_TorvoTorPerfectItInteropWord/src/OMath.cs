/*
 * Exposes a late-bound object through typed members: argument-free methods are invoked by name,
 * and object-valued properties are wrapped again as OMath, OMathFunctions, OMathBreaks, Range and
 * the matrix row and column wrappers, so a caller can walk the structure one wrapper at a time.
 * Integer and enum properties are unboxed from the reflection result, and enum setters send the
 * underlying int. Nothing is cached, so every read reflects the target's state at that moment, and
 * the effect of an action method shows on the next read. All members share one exception rule: a
 * TargetInvocationException is replaced by its inner exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    #pragma warning disable 109
    using System;

    public class OMath
    {
        /// <summary>
        /// The only state in the class. Each member calls GetType on it and dispatches by name, so
        /// a null here fails on first use with NullReferenceException.
        /// </summary>
        internal object value;

        public OMath(object value)
        {
            // Any object is accepted without checks. Whether it supports the member names used
            // below is only found out when a member is called, as an exception from InvokeMember.
            this.value = value;
        }
        /// <summary>
        /// VSTOObject
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                // Gives direct access to the target for members this wrapper lacks. It is marked
                // Obsolete, so each use yields a compiler warning.
                return this.value;
            }
        }
        /// <summary>
        /// Linearize
        /// </summary>
        public void Linearize()
        {
            try
            {
                // InvokeMethod with a null argument array calls the named method with no
                // arguments, and any return value is discarded.
                this.value.GetType().InvokeMember("Linearize", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Unwrapping the TargetInvocationException lets callers catch the exception type
                // the target raised. When there is no inner exception, the reflection wrapper is
                // rethrown as is.
                throw (ex.InnerException == null) ? ex : ex.InnerException;
            }
        }
        /// <summary>
        /// BuildUp
        /// </summary>
        public void BuildUp()
        {
            try
            {
                // Same dispatch as Linearize with only the member name changed. The action reaches
                // the target at once, so properties read afterwards reflect it.
                this.value.GetType().InvokeMember("BuildUp", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw (ex.InnerException == null) ? ex : ex.InnerException;
            }
        }
        /// <summary>
        /// Remove
        /// </summary>
        public void Remove()
        {
            try
            {
                // After this call the wrapper still holds its reference, since nothing here clears
                // value; later calls still dispatch to the same target object.
                this.value.GetType().InvokeMember("Remove", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw (ex.InnerException == null) ? ex : ex.InnerException;
            }
        }
        /// <summary>
        /// ConvertToMathText
        /// </summary>
        public void ConvertToMathText()
        {
            try
            {
                // ConvertToMathText, ConvertToNormalText and ConvertToLiteralText differ only in
                // the member name passed. None takes arguments or returns a result.
                this.value.GetType().InvokeMember("ConvertToMathText", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw (ex.InnerException == null) ? ex : ex.InnerException;
            }
        }
        /// <summary>
        /// ConvertToNormalText
        /// </summary>
        public void ConvertToNormalText()
        {
            try
            {
                this.value.GetType().InvokeMember("ConvertToNormalText", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw (ex.InnerException == null) ? ex : ex.InnerException;
            }
        }
        /// <summary>
        /// ConvertToLiteralText
        /// </summary>
        public void ConvertToLiteralText()
        {
            try
            {
                this.value.GetType().InvokeMember("ConvertToLiteralText", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw (ex.InnerException == null) ? ex : ex.InnerException;
            }
        }
        /// <summary>
        /// Application
        /// </summary>
        public global::TorvoTor.PerfectIt.Interop.Word.Application Application
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    // Each read builds a new Application wrapper, so wrapper identity cannot show
                    // whether two reads came from the same target.
                    return new TorvoTor.PerfectIt.Interop.Word.Application(__value);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Creator
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    // The (int) unbox accepts only a boxed Int32. A null result throws
                    // NullReferenceException and another numeric type throws InvalidCastException,
                    // rather than either being converted.
                    return (int)this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Parent
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    // Returned as the raw object because no wrapper type is chosen for it. A null
                    // passes through unchanged.
                    return __value;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Range
        /// </summary>
        public global::TorvoTor.PerfectIt.Interop.Word.Range Range
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    // A null from the target yields a null Range instead of a wrapper around null,
                    // so callers can null-check the result.
                    return new TorvoTor.PerfectIt.Interop.Word.Range(__value);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Functions
        /// </summary>
        public OMathFunctions Functions
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("Functions", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    // The collection is only wrapped here, not enumerated; its count and items are
                    // fetched later through OMathFunctions.
                    return new OMathFunctions(__value);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Type
        /// </summary>
        public WdOMathType Type
        {
            get
            {
                try
                {
                    // This is a two-step cast: the boxed result is first unboxed to int and then
                    // converted to WdOMathType. An integer with no named enum member still
                    // converts without error and comes back as an unnamed enum value.
                    return (WdOMathType)(int)this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum is cast back to int before boxing, so the target receives a plain
                    // integer rather than a managed enum type. This mirrors the getter, so a value
                    // read and written back round-trips unchanged.
                    this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// ParentOMath
        /// </summary>
        public OMath ParentOMath
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("ParentOMath", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    // Wrapping back into OMath lets callers climb repeatedly through ParentOMath.
                    // When the target returns null, the climb gets null here and stops.
                    return new OMath(__value);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// ParentFunction
        /// </summary>
        public OMathFunction ParentFunction
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("ParentFunction", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    // ParentFunction, ParentRow and ParentCol follow the same pattern, each with
                    // its own wrapper type. A null result is returned as null, never wrapped.
                    return new OMathFunction(__value);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// ParentRow
        /// </summary>
        public OMathMatRow ParentRow
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("ParentRow", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    return new OMathMatRow(__value);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// ParentCol
        /// </summary>
        public OMathMatCol ParentCol
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("ParentCol", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    return new OMathMatCol(__value);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// ParentArg
        /// </summary>
        public OMath ParentArg
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("ParentArg", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    // ParentArg is wrapped in the same OMath type as ParentOMath, so the resulting
                    // wrappers can only be told apart by which property produced them.
                    return new OMath(__value);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// ArgIndex
        /// </summary>
        public int ArgIndex
        {
            get
            {
                try
                {
                    // Read-only: with no setter defined, an assignment to ArgIndex fails at
                    // compile time, as it does for NestingLevel below.
                    return (int)this.value.GetType().InvokeMember("ArgIndex", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// NestingLevel
        /// </summary>
        public int NestingLevel
        {
            get
            {
                try
                {
                    // Same exact-Int32 unbox as Creator. A boxed value of any other type throws
                    // InvalidCastException.
                    return (int)this.value.GetType().InvokeMember("NestingLevel", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// ArgSize
        /// </summary>
        public int ArgSize
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("ArgSize", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The int is boxed into a one-element argument array and passed as is. Any
                    // range check happens only in the target and surfaces as the target's own
                    // exception through the catch below.
                    this.value.GetType().InvokeMember("ArgSize", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Breaks
        /// </summary>
        public OMathBreaks Breaks
        {
            get
            {
                try
                {
                    object __value = this.value.GetType().InvokeMember("Breaks", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if(__value == null) return null;
                    // A new OMathBreaks wrapper is created per read and holds whatever collection
                    // object the target returned at that moment.
                    return new OMathBreaks(__value);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Justification
        /// </summary>
        public WdOMathJc Justification
        {
            get
            {
                try
                {
                    // Same unbox-then-convert as Type: an integer that WdOMathJc does not name
                    // still casts without error.
                    return (WdOMathJc)(int)this.value.GetType().InvokeMember("Justification", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sent as an int, matching how Type is written, so getter and setter agree on
                    // the enum's underlying values.
                    this.value.GetType().InvokeMember("Justification", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// AlignPoint
        /// </summary>
        public int AlignPoint
        {
            get
            {
                try
                {
                    // Unlike Justification, AlignPoint is read and written as a raw int with no
                    // enum mapping, so any integer is accepted locally.
                    return (int)this.value.GetType().InvokeMember("AlignPoint", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Mirrors the ArgSize setter: one boxed int and no local validation before
                    // dispatch.
                    this.value.GetType().InvokeMember("AlignPoint", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
    }
}
#pragma warning restore 109
