/*
 * Wraps a late-bound collection of colour schemes and dispatches each member by name to the held
 * object through Type.InvokeMember. Schemes flow in both directions as ColorScheme wrappers: Add
 * unwraps its argument to the underlying object through the internal value field, and Add, the
 * indexer and enumeration wrap what comes back. Except during enumeration, each reflection failure
 * is unwrapped so the wrapped object's own exception reaches the caller.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    
    public class ColorSchemes : IEnumerable<ColorScheme>
    {
        /// <summary>
        /// Gets the collection's own enumerator by name and wraps it in ColorSchemeEnumerator. This
        /// is not inside a try block, so errors here stay wrapped in TargetInvocationException.
        /// </summary>
        public IEnumerator<ColorScheme> GetEnumerator()
        {
            return new ColorSchemeEnumerator((IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }
    
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Holds the wrapped collection object. Every member dispatches to it, and it is never
        /// replaced after construction.
        /// </summary>
        internal object value;
    
        public ColorSchemes(object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }

        public object _Index([In, MarshalAs(UnmanagedType.Struct)] int Index)
        {
            object[] paramArray;
            paramArray = new object[] {
                    Index};
            try
            {
                object retVal = this.value.GetType().InvokeMember("_Index", BindingFlags.InvokeMethod, null, this.value, paramArray);
                return retVal == null ? null : retVal;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Passes Scheme.value rather than the wrapper, because the wrapped object expects the
        /// underlying scheme. A null Scheme throws NullReferenceException here, before any call is
        /// made. A null result gives null; anything else is wrapped in a new ColorScheme.
        /// </summary>
        public ColorScheme Add([In, MarshalAs(UnmanagedType.Struct)] ColorScheme Scheme)
        {
            object[] paramArray;
            paramArray = new object[] {
                    Scheme.value};
            try
            {
                object retVal = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, paramArray);
                return retVal == null ? null : new ColorScheme(retVal);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Unboxes the result to int. A null result throws NullReferenceException, and a value of
        /// another type throws InvalidCastException.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : new Application(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    object result = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    return result == null ? null : result;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Invokes Item as a method with the index and wraps the result without a null check.
        /// Unlike the Add result, a null from Item still produces a ColorScheme wrapper.
        /// </summary>
        public ColorScheme this[int i]
        {
            get
            {
                try
                {
                    return new ColorScheme(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

    };
};
