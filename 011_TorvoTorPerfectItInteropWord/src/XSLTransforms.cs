/*
 * Exposes a late-bound collection of XSL transforms as IEnumerable of XSLTransform, with each
 * member making a reflection call by name on one stored object. Count and Creator are unboxed to
 * int, Application and indexed items are wrapped, and Parent is returned raw. Enumeration goes
 * through XSLTransformEnumerator over the wrapped object's own enumerator. Errors from inside the
 * wrapped object are rethrown as the original exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;

    public class XSLTransforms : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.XSLTransform>
    {

        /// <summary>
        /// Reflection target for all members, set once in the constructor and never checked for
        /// null.
        /// </summary>
        internal object value;

        public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.XSLTransform> GetEnumerator()
        {
            // The wrapped object supplies the enumerator; the cast to IEnumerator throws
            // InvalidCastException if it returns anything else.
            return new XSLTransformEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Non-generic callers get the same typed enumerator.
            return this.GetEnumerator();
        }

[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]        public object VSTOObject
        {
            get
            {
                // The raw wrapped object, returned as is.
                return this.value;
            }
        }


        public XSLTransforms(object value) {

        this.value = value;

        }


        public int Count
        {
            get
            {
                try
                {
                    // Unboxes the count on every read; nothing is cached.
                    return ((int)(this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
                    // Unwrapping keeps the original exception type visible to callers.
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
                    // Only a non-null Application is wrapped; null passes through.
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
                    // Parent comes back as the raw object, since both branches return t.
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


        public TorvoTor.PerfectIt.Interop.Word.XSLTransform this[int i]
        {
            get
            {
                try
                {
                    // Item receives the index unchanged, and its result is wrapped even when it is
                    // null.
                    return new TorvoTor.PerfectIt.Interop.Word.XSLTransform(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] {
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
