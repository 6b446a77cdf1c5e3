/*
 * Wraps a late-bound chart-area object held in one field and forwards each call and property
 * access to it by name through reflection's InvokeMember. Methods send no arguments, and property
 * setters send the new value as a one-element array. Results come back as object and are then
 * returned as is, unboxed to bool, double or int, cast to string, or wrapped in a new wrapper such
 * as ChartBorder, ChartFont or Interior. An exception raised inside the target reaches the caller
 * as its inner exception, not as TargetInvocationException.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class ChartArea
    {
        /// <summary>
        /// The wrapped object that every member dispatches to. It is internal, so other types in
        /// the assembly can read it. Nothing checks it for null: a null value makes every member
        /// throw NullReferenceException from value.GetType(), and the TargetInvocationException
        /// handlers do not catch that.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the reference as given, with no validation, so two wrappers built from the same
        /// object act on the same underlying chart area.
        /// </summary>
        public ChartArea(object value) => this.value = value;

        /// <summary>
        /// Hands back the wrapped object unchanged; any use of it raises the Obsolete warning when
        /// the calling code is built.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;

        /// <summary>
        /// The member is looked up by name on the wrapped object's runtime type on each call, so a
        /// misspelled or absent member fails only at run time. The result, possibly null, is
        /// returned without conversion.
        /// </summary>
        public object Select()
        {
            try
            {
                var result = value.GetType().InvokeMember("Select", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return result == null ? result : result;
            }
            catch (global::System.Reflection.TargetInvocationException ex)
            {
                // InvokeMember wraps any exception thrown by the invoked member in
                // TargetInvocationException; rethrowing the inner exception lets callers catch the
                // original exception type directly.
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Same dispatch as Select: no arguments are sent, and whatever the target returns comes
        /// back unconverted.
        /// </summary>
        public object Clear()
        {
            try
            {
                var result = value.GetType().InvokeMember("Clear", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return result == null ? result : result;
            }
            catch (global::System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        public object ClearContents()
        {
            try
            {
                var result = value.GetType().InvokeMember("ClearContents", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return result == null ? result : result;
            }
            catch (global::System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// As with every member here, only failures raised inside the target are unwrapped; a
        /// lookup failure such as a missing member propagates as whatever reflection throws.
        /// </summary>
        public object Copy()
        {
            try
            {
                var result = value.GetType().InvokeMember("Copy", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return result == null ? result : result;
            }
            catch (global::System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        public object ClearFormats()
        {
            try
            {
                var result = value.GetType().InvokeMember("ClearFormats", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return result == null ? result : result;
            }
            catch (global::System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// A null result is returned as null without casting. A non-null result that is not a
        /// string makes the cast throw InvalidCastException, which is outside what the handler
        /// catches.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Name", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? null : (string)result;
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned as a raw object with no wrapper, unlike Border or Font, so callers must
        /// late-bind to it themselves.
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

        /// <summary>
        /// Each read builds a fresh ChartBorder around the returned object, so two reads give two
        /// distinct wrapper instances over the same target. A null result gives null, not a wrapper
        /// around null.
        /// </summary>
        public ChartBorder Border
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Border", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? null : new ChartBorder(result);
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public ChartFont Font
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Font", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? null : new ChartFont(result);
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter unboxes straight to bool, so a null result throws NullReferenceException and
        /// a non-bool result throws InvalidCastException; neither is caught by the handler.
        /// </summary>
        public bool Shadow
        {
            get
            {
                try
                {
                    return (bool)value.GetType().InvokeMember("Shadow", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    // Inside a setter the bare name value means the incoming argument, so the
                    // wrapped field has to be reached as this.value. The new value travels as the
                    // single element of the args array.
                    this.value.GetType().InvokeMember("Shadow", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public double Height
        {
            get
            {
                try
                {
                    // Unboxing needs exactly a boxed double. A boxed float or int from the target,
                    // for example 12f, throws InvalidCastException instead of becoming 12.0.
                    return (double)value.GetType().InvokeMember("Height", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Height", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Interior Interior
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Interior", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? null : new Interior(result);
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public ChartFillFormat Fill
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Fill", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? null : new ChartFillFormat(result);
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same get and set pattern as Height, with the same rule that the target must return
        /// exactly a boxed double.
        /// </summary>
        public double Left
        {
            get
            {
                try
                {
                    return (double)value.GetType().InvokeMember("Left", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Left", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public double Top
        {
            get
            {
                try
                {
                    return (double)value.GetType().InvokeMember("Top", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Top", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Same exact-double unboxing as Height, Left and Top; the setter boxes the double into the
        /// args array.
        /// </summary>
        public double Width
        {
            get
            {
                try
                {
                    return (double)value.GetType().InvokeMember("Width", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Width", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Both directions use object, so the setter forwards whatever the caller passes, including
        /// null, and any type check is left to the target.
        /// </summary>
        public object AutoScaleFont
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("AutoScaleFont", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("AutoScaleFont", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Wrapped the same way as Border, Font, Interior and Fill: a null result stays null, and
        /// anything else gets a new ChartFormat on each read.
        /// </summary>
        public ChartFormat Format
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Format", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? null : new ChartFormat(result);
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed to int, so a value the target boxes as any other integer type, such as long,
        /// throws InvalidCastException.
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
        /// Each read constructs a new Application wrapper over the returned object, and a null
        /// result is returned as null.
        /// </summary>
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
    }
}
