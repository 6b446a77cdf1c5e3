/*
 * Wraps one object and reaches its members by name at run time, using Type.InvokeMember on the
 * object's runtime type, so no compile-time reference to the target type is needed. Each member
 * follows the same pattern. It reads, writes or calls a member by name and converts the boxed
 * result: it returns it raw, casts it to string or int, or wraps it in a ChartFont. When the
 * invoked member itself fails, it rethrows that member's own exception. The wrapped object in
 * value is the only state, set by the constructor and shared by all members, and no member has to
 * be called before another.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Adds no caching, so every read goes back to the wrapped object and sees whatever state it
    /// holds at that moment.
    /// </summary>
    public class ChartCharacters
    {
        /// <summary>
        /// Every member dispatches on this object. It is internal, so other types in the assembly
        /// can reach it. A null here makes each member fail with NullReferenceException at
        /// value.GetType(), not at construction.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the argument without checking it, so an object that lacks the expected members is
        /// only detected when one of them is used.
        /// </summary>
        public ChartCharacters(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Hands back the raw wrapped object for code that needs a member this class doesn't
        /// expose; the Obsolete attribute makes every use raise a compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;
        public object Delete()
        {
            try
            {
                // InvokeMethod with a null argument array calls a parameterless member named
                // Delete, and its boxed result, possibly null, is returned as it came.
                var ret = value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (ret != null)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Reflection wraps any exception thrown inside the invoked member in
                // TargetInvocationException, and rethrowing InnerException lets callers catch the
                // member's own exception type. Errors raised by InvokeMember itself, such as a
                // member name the object lacks, are not caught here and pass through unchanged.
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// The In and MarshalAs(Struct) attributes describe the parameter as an input VARIANT for
        /// interop. The text itself is simply forwarded as the only argument of the reflective
        /// call.
        /// </summary>
        public object Insert([In][MarshalAs(UnmanagedType.Struct)] string String)
        {
            // InvokeMember binds arguments by position, so this one-element array supplies the
            // first and only argument to Insert.
            object[] parameters = new object[] { String };
            try
            {
                var ret = value.GetType().InvokeMember("Insert", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
                if (ret != null)
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        public object Parent
        {
            get
            {
                try
                {
                    // Returned as a bare object without a wrapper, so callers must know or test
                    // its runtime type before using it.
                    var ret = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        return ret;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public string Caption
        {
            get
            {
                try
                {
                    // The cast accepts only a string or null. Null is passed through as null, and
                    // any other boxed type raises InvalidCastException.
                    var ret = value.GetType().InvokeMember("Caption", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        return (string)ret;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Inside a setter the keyword value is the new text, so this.value is needed
                    // to reach the wrapped object. The text travels in a one-element array as the
                    // property's new value.
                    this.value.GetType().InvokeMember("Caption", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public int Count
        {
            get
            {
                try
                {
                    // Unboxing to int needs a boxed Int32. A null result throws
                    // NullReferenceException, and a boxed value of another numeric type throws
                    // InvalidCastException instead of being converted.
                    return (int)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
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
                    var ret = value.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        // Each read builds a fresh ChartFont around the returned object, so two
                        // reads give two different wrapper instances. A null result yields null
                        // rather than an empty wrapper.
                        return new ChartFont(ret);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public string Text
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        return (string)ret;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public string PhoneticCharacters
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("PhoneticCharacters", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        return (string)ret;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("PhoneticCharacters", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public object Application
        {
            get
            {
                try
                {
                    var ret = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (ret != null)
                    {
                        return ret;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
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
                    // Uses the same strict unboxing as Count, so only a boxed Int32 result is
                    // accepted.
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
