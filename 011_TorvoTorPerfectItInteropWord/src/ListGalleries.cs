/*
 * Presents a late-bound gallery collection as an enumerable of ListGallery wrappers over a single
 * stored reference. Each member resolves a member by name with reflection at call time and
 * converts or wraps the result. The enumerator and the indexer both produce ListGallery objects,
 * while Parent returns the underlying object unwrapped. A failure inside a reflected call is
 * unwrapped from TargetInvocationException and rethrown as its inner exception.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ListGalleries : IEnumerable<ListGallery>
    {
        /// <summary>
        /// The only state; no member caches anything, so Count and items always reflect the live
        /// collection.
        /// </summary>
        internal object value;
        public IEnumerator<ListGallery> GetEnumerator()
        {
            // The cast to the non-generic IEnumerator fails with InvalidCastException if the
            // returned GetEnumerator result is not one. ListGalleryEnumerator then adapts each
            // element to ListGallery.
            return new ListGalleryEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        /// <summary>
        /// Creates an instance of the ListGalleries class.
        /// </summary>
        /// <param name="value">The value being wrapped.</param>
        public ListGalleries(object value)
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
        /// Returns the number of List Gallery records in the collection.
        /// </summary>
        public System.Int32 Count
        {
            get
            {
                try
                {
                    // Unboxing with a direct cast requires a boxed Int32; a different numeric box
                    // throws InvalidCastException.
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
                    // A null Application result gives null rather than an Application wrapping
                    // null.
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
        public object Parent
        {
            get
            {
                try
                {
                    // The parent can be of more than one type, so it comes back as a plain object
                    // for the caller to cast.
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
        public ListGallery this[System.Int32 i]
        {
            get
            {
                try
                {
                    // The index is forwarded boxed to Item without range checking, so the valid
                    // range and its base are whatever the wrapped collection accepts.
                    return new ListGallery(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
