/*
 * Wraps a loosely typed object and exposes it as a sequence of strings plus a few read-only
 * properties, reaching every member of the wrapped object by name through reflection rather than
 * through a compiled interface. The constructor stores the object in a single field that all
 * members then read. Enumeration hands the wrapped object's own enumerator to StringEnumerator,
 * which turns each element into text. Property getters unwrap TargetInvocationException so callers
 * receive the exception thrown by the wrapped member itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class FontNames : IEnumerable<string>
    {
        /// <summary>
        /// Set only by the constructor and never checked; if it is null, every member fails with
        /// NullReferenceException at the GetType call.
        /// </summary>
        internal object value;

        public IEnumerator<string> GetEnumerator()
        {
            // Each call asks the wrapped object for a new enumerator; a result that is not an
            // IEnumerator throws InvalidCastException here.
            return new StringEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        /// <summary>
        /// Callers using the non-generic interface get the same string-producing enumerator.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        public FontNames(object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }

        /// <value>Read Only</value>
        /// <returns>Int32</returns>
        public Int32 Count
        {
            get
            {
                try
                {
                    // Unboxing cast: the property must return a boxed Int32, otherwise
                    // InvalidCastException is thrown.
                    return (Int32)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <value>Read Only</value>
        /// <returns>Application</returns>
        public Application Application
        {
            get
            {
                try
                {
                    // A null result stays null instead of being wrapped.
                    var result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);

                    if (result != null)
                    {
                        return new Application(result);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

            }
        }

        /// <value>Read Only</value>
        /// <returns>Int32</returns>
        public Int32 Creator
        {
            get
            {
                try
                {
                    return (Int32)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <value>Read Only</value>
        /// <returns>Object</returns>
        public object Parent
        {
            get
            {
                try
                {
                    var result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);

                    if (result != null)
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
