/*
 * Wraps one late-bound object and reads a few of its properties by reflection, looking each member
 * up by name at run time. Results are returned raw, unboxed to int, or wrapped in another class of
 * this namespace. Nothing is cached, so each read goes back to the wrapped object, and a
 * TargetInvocationException is replaced by its inner exception.
 */
using System;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.Word
{
    public class Break
    {
        /// <summary>
        /// Internal so other wrappers in this assembly can unwrap it. When it is null, every member
        /// throws NullReferenceException from GetType(), which the catch blocks do not handle.
        /// </summary>
        internal System.Object value = null;


        public Break(System.Object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }

        #region Properties
        public Application Application
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("Application", BindingFlags.GetProperty,
                        null, value, null);
                    // A new Application wrapper is built on each read, so two reads never return
                    // the same wrapper instance; a null result stays null rather than becoming an
                    // empty wrapper.
                    if (retVal != null)
                        return new Application(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public int Creator
        {
            get
            {
                try
                {
                    // Unboxing needs a boxed Int32: a returned 5 gives 5, while a boxed value of
                    // another numeric type throws InvalidCastException and a null throws
                    // NullReferenceException, and neither of these is unwrapped.
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public object Parent
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty,
                        null, value, null);
                    // Returned unwrapped as a plain object, so the caller has to choose a wrapper
                    // for it.
                    if (retVal != null)
                        return retVal;
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public Range Range
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return new Range(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public int PageIndex
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("PageIndex", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        #endregion
    }
}
