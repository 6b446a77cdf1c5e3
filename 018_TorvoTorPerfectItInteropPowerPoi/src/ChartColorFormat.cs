/*
 * Wraps a late-bound chart colour-format object and reads its colour values by name through
 * InvokeMember, unboxing most of them to int. SchemeColor is the only one that can also be
 * written. Parent comes back as a raw object and Application as a new wrapper. Exceptions raised
 * inside the target reach callers as their inner exception.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class ChartColorFormat
    {
        /// <summary>
        /// The object every member dispatches to; it is internal and is never checked for null.
        /// </summary>
        internal object value;

        public ChartColorFormat(object value) => this.value = value;

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;

        public object Parent
        {
            get
            {
                try
                {
                    // Returned without conversion or wrapping, possibly null.
                    var result = value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? result : result;
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter needs the target to return exactly a boxed int; a null result throws
        /// NullReferenceException and another boxed type throws InvalidCastException, both outside
        /// the handler.
        /// </summary>
        public int SchemeColor
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("SchemeColor", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // this.value is the wrapped field, because the bare value in a setter is the
                    // new int; that int is boxed into a one-element args array.
                    this.value.GetType().InvokeMember("SchemeColor", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Looked up under the literal name _Default, so the target must expose a readable member
        /// with exactly that name, or the call fails at run time.
        /// </summary>
        public int _Default
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("_Default", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only and unboxed to int like the other integer properties here.
        /// </summary>
        public int Type
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Type", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Creator", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? null : new Application(result);
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read-only here, unlike SchemeColor; the value is unboxed to int with no decoding.
        /// </summary>
        public int RGB
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("RGB", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
