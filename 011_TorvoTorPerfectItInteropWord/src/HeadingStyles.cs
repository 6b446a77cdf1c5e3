/*
 * Exposes a late-bound heading-style collection, held as a plain object, through typed C# members.
 * Every member looks up a member by name on the object's runtime type with InvokeMember. It then
 * wraps a returned object in HeadingStyle or Application, unboxes a number, or hands the raw
 * object back. Only the wrapped reference is stored, so each call reaches the underlying object
 * and sees its current contents. An exception raised inside an invoked member arrives as a
 * TargetInvocationException, and each member rethrows its inner exception instead.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Both foreach and this[i] yield HeadingStyle wrappers, so the two ways of reaching items give
    /// the same type.
    /// </summary>
    public class HeadingStyles : IEnumerable<HeadingStyle>
    {
        /// <summary>
        /// Set only by the constructor and never checked for null; a null reference makes every
        /// member fail at value.GetType() with NullReferenceException.
        /// </summary>
        internal object value;
        public IEnumerator<HeadingStyle> GetEnumerator()
        {
            // Asks the wrapped object for its own enumerator and casts it to the non-generic
            // IEnumerator, which throws InvalidCastException if it is not one.
            // HeadingStyleEnumerator then wraps each item, and every call starts a fresh
            // enumeration.
            return new HeadingStyleEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        /// <summary>
        /// Creates an instance of the HeadingStyles class.
        /// </summary>
        /// <param name="value">The value being wrapped.</param>
        public HeadingStyles(object value)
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
        /// Add new heading style
        /// </summary>
        /// <param name="Style">Style</param>
        /// <param name="Level">Level</param>
        /// <returns>Returns a <see cref="HeadingStyle"/></returns>
        public HeadingStyle Add(
            [In, MarshalAs(UnmanagedType.Struct)] object Style, [In, MarshalAs(UnmanagedType.Struct)] System.Int16 Level)
        {
            // Arguments are packed in declaration order, Style then Level, with Level boxed as a
            // short, so Add("x", 2) sends {"x", (short)2}.
            object[] o_arr = new object[] { Style, Level };
            try
            {
                // Only failures inside the invoked member arrive as TargetInvocationException; a
                // failure of the name lookup itself is not caught and passes through as is.
                object result = value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, value, o_arr);
                if (result != null)
                {
                    return new HeadingStyle(result);
                }
                return null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public Application Application
        {
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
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
                    // The cast unboxes, so it succeeds only when the returned object is a boxed
                    // Int32; any other boxed type throws InvalidCastException.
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
                    // Parent's type is not fixed here, so it is returned as a raw object without a
                    // wrapper, and a null result passes through unchanged.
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
        /// Returns the number of heading styles for a document.
        /// </summary>
        public System.Int32 Count
        {
            get
            {
                try
                {
                    return (System.Int32)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <param name="i">The <c>System.Int32</c> index.</param>
        public HeadingStyle this[System.Int32 i]
        {
            get
            {
                try
                {
                    // Item is invoked as a method with the index boxed as Int32. Unlike Add, there
                    // is no null check, so a null item still yields a HeadingStyle around null.
                    return new HeadingStyle(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
