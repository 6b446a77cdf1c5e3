/*
 * Presents a late-bound list collection as an enumerable of List wrappers over one stored object.
 * Every member resolves a member by name through InvokeMember when called, so results follow the
 * current state of the underlying collection. Objects become List or Application wrappers, counts
 * are unboxed, and Parent is passed through raw. A TargetInvocationException from a reflected call
 * is replaced by its inner exception.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.Word
{
    public class Lists : IEnumerable<List>
    {
        /// <summary>
        /// The only field; members share it without copying or caching anything derived from it.
        /// </summary>
        internal object value;
        public IEnumerator<List> GetEnumerator()
        {
            // ListEnumerator adapts the wrapped object's own enumerator. A result that is not a
            // non-generic IEnumerator throws InvalidCastException here.
            return new ListEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Forwards to the typed GetEnumerator so that both foreach forms see the same items.
            return this.GetEnumerator();
        }
        /// <summary>
        /// Creates an instance of the Lists class.
        /// </summary>
        /// <param name="value">The value being wrapped.</param>
        public Lists(object value)
        {
            this.value = value;
        }
        /// <summary>
        /// Gets the underlying object.
        /// </summary>
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }
        /// <summary>
        /// Returns the number of objects in the collection.
        /// </summary>
        public System.Int32 Count
        {
            get
            {
                try
                {
                    // Works only when the result is a boxed Int32, since a direct cast from object
                    // unboxes exactly that type.
                    return (System.Int32)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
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
                    object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    // Avoids producing an Application around null, so callers can test the result
                    // for null.
                    if (result != null)
                    {
                        return new Application(result);
                    }
                    return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public System.Int32 Creator
        {
            get
            {
                try
                {
                    return (System.Int32)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns the parent
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Left as object because the parent's type is not fixed here.
                    object result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <param name="i">The <c>System.Int32</c> index.</param>
        public List this[System.Int32 i]
        {
            get
            {
                try
                {
                    // The index goes through unchecked and boxed. A null item is still wrapped,
                    // giving a List around null rather than a null List.
                    return new List(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
