/*
 * Wraps a late-bound collection of list levels and exposes it as an enumerable of ListLevel. Each
 * property and the indexer call InvokeMember on the stored object's runtime type, so every result
 * is read fresh from the underlying collection. Returned objects become ListLevel or Application
 * wrappers, and counts are unboxed to Int32. Exceptions from an invoked member are unwrapped from
 * TargetInvocationException before they reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ListLevels : IEnumerable<ListLevel>
    {
        /// <summary>
        /// Assigned once by the constructor; if it is null, every member throws
        /// NullReferenceException at value.GetType().
        /// </summary>
        internal object value;
        public IEnumerator<ListLevel> GetEnumerator()
        {
            // Each call obtains a new enumerator from the wrapped object, so two foreach loops
            // iterate independently.
            return new ListLevelEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic interface forwards to the typed method so both paths share one
            // source of items.
            return this.GetEnumerator();
        }
        /// <summary>
        /// Creates an instance of the ListLevels class.
        /// </summary>
        /// <param name="value">The value being wrapped.</param>
        public ListLevels(object value)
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
                    // The returned object must be a boxed Int32 for this cast to unbox; otherwise
                    // InvalidCastException propagates untranslated.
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
                    // Null is returned directly instead of wrapping it, so callers can test the
                    // result for null.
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
        /// Parent of the collection
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Not wrapped in any typed class; a null parent passes through as null.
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
        /// <summary>
        /// Returns the <c>ListLevel</c> specified by the index
        /// </summary>
        /// <param name="i">The <c>System.Int32</c> index.</param>
        public ListLevel this[System.Int32 i]
        {
            get
            {
                try
                {
                    // Item is called as a method rather than read as a property. Its result is
                    // wrapped without a null check, so a null level becomes a ListLevel around
                    // null.
                    return new ListLevel(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
