/*
 * Wraps a late-bound character-range object from a chart and forwards deletion, insertion, and
 * text and font access to it by name through InvokeMember. Insert is the only member that builds
 * its argument array before the call; property setters send the new value inline as a one-element
 * array. Strings are cast from object with null kept as null, the count and Creator are unboxed to
 * int, and the font is wrapped in a new ChartFont. Exceptions raised inside the target reach
 * callers as their inner exception.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class ChartCharacters
    {
        /// <summary>
        /// The object every member dispatches to; it is internal and is never checked for null.
        /// </summary>
        internal object value;

        public ChartCharacters(object value) => this.value = value;

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;

        /// <summary>
        /// Sends no arguments and returns whatever the target's Delete returns, possibly null,
        /// without conversion.
        /// </summary>
        public object Delete()
        {
            try
            {
                var result = value.GetType().InvokeMember("Delete", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                return result == null ? result : result;
            }
            catch (global::System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// The interop attributes on the parameter do not change what the reflection call sends:
        /// the string is passed as an element of the args array either way.
        /// </summary>
        public object Insert([In][MarshalAs(UnmanagedType.Struct)]
                             string String)
        {
            // A null string is not rejected here; it is forwarded as a null element, and the
            // target decides how to handle it.
            var args = new object[] { String };
            try
            {
                var result = value.GetType().InvokeMember("Insert", global::System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                return result == null ? result : result;
            }
            catch (global::System.Reflection.TargetInvocationException ex)
            {
                // Unwrapping the TargetInvocationException lets a failure inside the target's
                // Insert surface with its original exception type.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Returned as a raw object with no wrapper, so callers late-bind to it themselves.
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
        /// A null result comes back as null. A non-null, non-string result makes the cast throw
        /// InvalidCastException, which the handler does not catch.
        /// </summary>
        public string Caption
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Caption", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? null : (string)result;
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
                    // The bare value inside a setter is the new string, so the wrapped field is
                    // named this.value; the string is sent as a one-element array.
                    this.value.GetType().InvokeMember("Caption", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed directly, so the target must return a boxed int; a null result throws
        /// NullReferenceException outside the handler.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Count", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A new ChartFont is built on each read, so two reads give distinct wrappers; a null
        /// result gives null.
        /// </summary>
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
        /// Same null-preserving cast on reads as Caption, and the same one-element array on writes.
        /// </summary>
        public string Text
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Text", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? null : (string)result;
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
                    this.value.GetType().InvokeMember("Text", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read and written by the same pattern as Text and Caption: cast to string on get, sent as
        /// a one-element array on set.
        /// </summary>
        public string PhoneticCharacters
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("PhoneticCharacters", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return result == null ? null : (string)result;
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
                    this.value.GetType().InvokeMember("PhoneticCharacters", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (global::System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxed to int; a null or other boxed type throws outside the handler.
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

        public Application Application
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // Wraps the returned object in a new Application on each read, passing null
                    // through as null.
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
