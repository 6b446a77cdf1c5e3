/*
 * Presents a late-bound collection of XML child-node suggestions as IEnumerable of
 * XMLChildNodeSuggestion. Each member makes a reflection call by name on the object stored at
 * construction, and the results are unboxed for counts or wrapped for typed objects. Errors from
 * inside the wrapped object reach callers as the original exception, since the reflection wrapper
 * is removed first.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;

    public class XMLChildNodeSuggestions : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.XMLChildNodeSuggestion>
    {

        /// <summary>
        /// Stored reference to the wrapped collection, used as the reflection target throughout.
        /// </summary>
        internal object value;

        public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.XMLChildNodeSuggestion> GetEnumerator()
        {
            // Builds an XMLChildNodeSuggestionEnumerator over the wrapped object's own enumerator;
            // a result that is not IEnumerator throws InvalidCastException at the cast.
            return new XMLChildNodeSuggestionEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Same enumerator as the generic path.
            return this.GetEnumerator();
        }

[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]        public object VSTOObject
        {
            get
            {
                // Direct access to the wrapped object; the Obsolete attribute warns on each use.
                return this.value;
            }
        }


        public XMLChildNodeSuggestions(object value) {

        // No type or null check; a wrong object fails only when a member is called.
        this.value = value;

        }


        public int Count
        {
            get
            {
                try
                {
                    // Unboxing to int requires the wrapped Count to return a boxed int.
                    return ((int)(this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
                    // Removes the reflection wrapper so callers see the underlying exception.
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
                    // A null result stays null rather than being wrapped.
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
                    // The raw result is returned either way, since both branches yield t.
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


        public TorvoTor.PerfectIt.Interop.Word.XMLChildNodeSuggestion this[int i]
        {
            get
            {
                try
                {
                    // A new suggestion wrapper is made per access, even for a null Item result.
                    return new TorvoTor.PerfectIt.Interop.Word.XMLChildNodeSuggestion(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] {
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
