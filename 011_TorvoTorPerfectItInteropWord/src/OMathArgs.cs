/*
 * Wraps a late-bound collection. Item and Add put their argument into a one-element object array,
 * invoke the member by name, and wrap a non-null result in OMath, while Count and Creator are
 * unboxed as int. Nothing is cached, so each read of Count asks the target again.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    #pragma warning disable 109
    using System;
    using System.Runtime.InteropServices;

    public class OMathArgs
    {
        /// <summary>
        /// The target object. Every call reflects on its runtime type, so a null fails at the first
        /// member call rather than in the constructor.
        /// </summary>
        internal object value;

        public OMathArgs(object value)
        {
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
                // Returns the raw target, bypassing the wrappers. The Obsolete attribute makes
                // each use warn at compile time.
                return this.value;
            }
        }
        /// <summary>
        /// Item
        /// </summary>
        public OMath Item([In, MarshalAs(UnmanagedType.Struct)] int Index)
        {
            // InvokeMember takes arguments positionally as an object array, so Index is boxed into
            // its single slot. The parameter attributes only describe marshaling for interop
            // callers; the body just boxes the value.
            object[] paramArray = new object[]
            {
Index            };
            try
            {
                // Index is passed without being checked against Count. An index the target rejects
                // surfaces as the target's own exception through the catch below.
                object __value = this.value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
                if(__value == null) return null;
                // A new wrapper is built per call, so calling Item(1) twice yields two distinct
                // OMath objects.
                return new TorvoTor.PerfectIt.Interop.Word.OMath(__value);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw (ex.InnerException == null) ? ex : ex.InnerException;
            }
        }
        /// <summary>
        /// Add
        /// </summary>
        public OMath Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object BeforeArg)
        {
            // BeforeArg is passed through exactly as given, including null, in the single argument
            // slot; the wrapper does not interpret it.
            object[] paramArray = new object[]
            {
BeforeArg            };
            try
            {
                object __value = this.value.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
                if(__value == null) return null;
                // As with Item, a non-null result is wrapped as OMath and a null result is
                // returned as null.
                return new TorvoTor.PerfectIt.Interop.Word.OMath(__value);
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
                    // Returned unwrapped as a plain object; null passes through as null.
                    return __value;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw (ex.InnerException == null) ? ex : ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Count
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    // Unboxed as an exact int: a null result or any other boxed type throws
                    // instead of converting, so there is no fallback to zero.
                    return (int)this.value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
