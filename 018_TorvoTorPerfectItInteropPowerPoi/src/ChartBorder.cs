/*
 * Wraps a late-bound chart border object and forwards its property reads and writes to it by name
 * through InvokeMember. The formatting settings are untyped, read-write object properties that
 * pass values through with no conversion in either direction. The read-only properties either
 * unbox to int, return the raw object, or wrap the result in a new Application. Exceptions raised
 * inside the target reach callers as their inner exception.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class ChartBorder
    {
        /// <summary>
        /// The object every member dispatches to; it is internal and is never checked for null, so
        /// a null value surfaces as NullReferenceException from the first member used.
        /// </summary>
        internal object value;

        public ChartBorder(object value) => this.value = value;

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;

        /// <summary>
        /// Getter and setter both use object, so nothing is converted. A reader gets whatever boxed
        /// value the target returns, null included, and a written value is handed over untouched
        /// for the target to accept or reject.
        /// </summary>
        public object Color
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Color", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? result : result;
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
                    // this.value names the wrapped field, because the bare value inside a setter
                    // is the incoming argument.
                    this.value.GetType().InvokeMember("Color", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    // TargetInvocationException is how InvokeMember reports an exception thrown by
                    // the invoked member; rethrowing its inner exception exposes the original
                    // exception type.
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same untyped pass-through as Color, so the wrapper puts no range or type limit on an
        /// index the caller writes.
        /// </summary>
        public object ColorIndex
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("ColorIndex", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? result : result;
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
                    this.value.GetType().InvokeMember("ColorIndex", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Untyped like Color and ColorIndex; whether a given style value is accepted is decided
        /// only by the target when the setter runs.
        /// </summary>
        public object LineStyle
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("LineStyle", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? result : result;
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
                    this.value.GetType().InvokeMember("LineStyle", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public object Weight
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? result : result;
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
                    this.value.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed to int, so a null or differently typed result throws outside the
        /// TargetInvocationException handler.
        /// </summary>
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

        /// <summary>
        /// Returned raw with no wrapper, so callers must late-bind to the parent themselves.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? result : result;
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
                    // A null result stays null; otherwise each read creates a separate Application
                    // wrapper around the returned object.
                    return result == null ? null : new Application(result);
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
