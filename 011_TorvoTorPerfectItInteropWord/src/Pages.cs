/*
 * Exposes a late-bound collection of pages through typed members, each of which is a reflection
 * call by name on one stored object. Indexing and enumeration both yield Page, one through Item
 * and one through PageEnumerator over the wrapped object's own enumerator. Wrapped-object errors
 * come out as the original exception, not as the reflection wrapper.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;

    public class Pages : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.Page>
    {

        /// <summary>
        /// The wrapped collection; every member below depends on it being set by the constructor.
        /// </summary>
        internal object value;

        public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.Page> GetEnumerator()
        {
            // Calls GetEnumerator on the wrapped object as a method, then casts the result to the
            // non-generic IEnumerator that PageEnumerator takes.
            return new PageEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The explicit non-generic implementation reuses the generic path, so there is one
            // enumeration route.
            return this.GetEnumerator();
        }

[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]        public object VSTOObject
        {
            get
            {
                // Raw access to the wrapped object for callers that need members not exposed here.
                return this.value;
            }
        }


        public Pages(object value) {

        this.value = value;

        }


        public int Count
        {
            get
            {
                try
                {
                    // GetProperty with no arguments reads Count as a property of the wrapped
                    // object.
                    return ((int)(this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
                    // Callers see the exception from inside the wrapped object, not the reflection
                    // wrapper.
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
                    // Wraps the result only when it is non-null, so callers can test the result
                    // for null.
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
                    // The raw Parent object is returned without a wrapper, since its type is not
                    // fixed.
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


        public TorvoTor.PerfectIt.Interop.Word.Page this[int i]
        {
            get
            {
                try
                {
                    // Item is invoked as a method with the index as its only argument; the index
                    // is not checked here, and an out-of-range error comes from the wrapped
                    // object.
                    return new TorvoTor.PerfectIt.Interop.Word.Page(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] {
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
