/*
 * Exposes a late-bound collection of story ranges as an enumerable of Range wrappers. Each member
 * invokes a member by name on the stored object at call time and converts what comes back.
 * Enumeration goes through RangeEnumerator over the object's own enumerator, while the indexer
 * wraps the result of an Item call directly. When a reflected call fails inside the target, the
 * inner exception of the TargetInvocationException is thrown in its place.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.Word
{
    public class StoryRanges : IEnumerable<Range>
    {
        /// <summary>
        /// Assigned only in the constructor; a null reference makes every member throw
        /// NullReferenceException at value.GetType().
        /// </summary>
        internal object value;
        public IEnumerator<Range> GetEnumerator()
        {
            // Each call starts a new enumeration from the wrapped object. The cast to the
            // non-generic IEnumerator throws InvalidCastException if the returned object is not
            // one.
            return new RangeEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        /// <summary>
        /// Creates an instance of the StoryRanges class.
        /// </summary>
        /// <param name="value">The value being wrapped.</param>
        public StoryRanges(object value)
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
        /// Returns the number of members in the collection
        /// </summary>
        public System.Int32 Count
        {
            get
            {
                try
                {
                    // Unboxes the returned object, which must be a boxed Int32 or the cast throws
                    // InvalidCastException.
                    return (System.Int32)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns the application object.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    // Null stays null instead of being wrapped, so a caller can test the result
                    // directly.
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
        /// <summary>
        /// Returns an Integer that indicates the application in which an object was created.
        /// </summary>
        public System.Int32 Creator
        {
            get
            {
                try
                {
                    // Same unboxing rule as Count; only a boxed Int32 converts.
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
                    // Returned raw, without a typed wrapper; a null parent passes straight
                    // through.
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
        /// Gets the indexed story range object.
        /// </summary>
        /// <param name="i">The <c>System.Int32</c> index.</param>
        public Range this[System.Int32 i]
        {
            get
            {
                try
                {
                    // Item is invoked as a method with the index boxed as Int32. The result goes
                    // into a new Range without a null check, and an invalid index surfaces as the
                    // inner exception thrown by Item.
                    return new Range(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
