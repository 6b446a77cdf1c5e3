/*
 * Gives typed access to a late-bound collection of lines by calling its members by name through
 * reflection. The constructor stores the wrapped object, and every later call uses it as the
 * reflection target. Count, Creator and the indexer return typed values. Application and the
 * indexer wrap what comes back, and Parent returns the raw object. Enumeration passes the wrapped
 * object's own enumerator to LineEnumerator.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;

    public class Lines : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.Line>
    {

        /// <summary>
        /// Shared target of every reflection call in this class; it is never replaced after
        /// construction.
        /// </summary>
        internal object value;

        public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.Line> GetEnumerator()
        {
            // The enumerator comes from the wrapped object itself, so iteration order and any
            // change during iteration follow its rules, not this class's.
            return new LineEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

/// <summary>
/// Returns the same object the constructor received, with no wrapping.
/// </summary>
[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }


        public Lines(object value) {

        // Stored without validation; a null only fails later, on the first member access.
        this.value = value;

        }


        public int Count
        {
            get
            {
                try
                {
                    // A missing or non-int Count fails here at run time, as a reflection or cast
                    // error.
                    return ((int)(this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
                    // Only TargetInvocationException is unwrapped; other reflection errors, such
                    // as a missing member, pass through unchanged.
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
                    // A null Application result comes back as null rather than as a wrapper.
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
                    // Parent is returned as a plain object because its type is not fixed here.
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


        public TorvoTor.PerfectIt.Interop.Word.Line this[int i]
        {
            get
            {
                try
                {
                    // A new Line wrapper is built on each access, so two reads of the same index
                    // give two distinct wrapper objects.
                    return new TorvoTor.PerfectIt.Interop.Word.Line(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] {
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
