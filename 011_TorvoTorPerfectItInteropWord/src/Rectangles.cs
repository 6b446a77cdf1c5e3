/*
 * Adapts a late-bound collection of rectangles to IEnumerable of Rectangle, with every member
 * forwarding by name through reflection to the object given at construction. Typed results are
 * made by unboxing, for Count and Creator, or by wrapping, for Application and the indexer. Parent
 * stays untyped. Exceptions from the wrapped object are unwrapped from TargetInvocationException
 * before they reach callers.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;

    public class Rectangles : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.Rectangle>
    {

        /// <summary>
        /// Reflection target for all members; with no null check in the constructor, a null fails
        /// on the first member access.
        /// </summary>
        internal object value;

        public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.Rectangle> GetEnumerator()
        {
            // RectangleEnumerator receives the wrapped object's enumerator, so each foreach makes
            // a fresh GetEnumerator call on the wrapped object.
            return new RectangleEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Keeps non-generic callers on the same enumerator as generic ones.
            return this.GetEnumerator();
        }

[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]        public object VSTOObject
        {
            get
            {
                // The raw wrapped object is returned directly, with no copy.
                return this.value;
            }
        }


        public Rectangles(object value) {

        this.value = value;

        }


        public int Count
        {
            get
            {
                try
                {
                    // Each read makes a new reflection call, so the count is never cached and
                    // reflects the wrapped object at the moment of the read.
                    return ((int)(this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
                    // Unwrapping keeps the original exception type for callers that catch specific
                    // errors.
                    throw tie.InnerException;
                }
            }
            
        }


        public TorvoTor.PerfectIt.Interop.Word.Application Application
        {
            get
            {
                try
                {
                    object t;
                    t = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    // Null means no Application object; the null is passed on unwrapped.
                    if ((null != t)) {
                        return new TorvoTor.PerfectIt.Interop.Word.Application(t);
                    } else {
                        return default(TorvoTor.PerfectIt.Interop.Word.Application);
                    }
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
                    return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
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
                    object t;
                    // Parent has no wrapper type here, so the raw object goes back to the caller.
                    t = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if ((null != t)) {
                        return t;
                    } else {
                        return default(object);
                    }
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
        }


        public TorvoTor.PerfectIt.Interop.Word.Rectangle this[int i]
        {
            get
            {
                try
                {
                    // The indexer wraps whatever Item returns, including null, in a new Rectangle.
                    return new TorvoTor.PerfectIt.Interop.Word.Rectangle(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] {
                                i}));
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
        }

    }

}
