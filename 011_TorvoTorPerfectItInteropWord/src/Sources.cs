/*
 * Wraps a late-bound collection of sources, giving typed access plus an Add method that passes a
 * string through to the wrapped object. Each member looks up a member of the same name on the
 * stored object through reflection and calls it. Enumeration, indexing and Add all work on that
 * one object, so changes made through Add show up in later Count reads and iterations. Errors
 * inside the wrapped object come back to callers as their original exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    public class Sources : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.Source>
    {

        /// <summary>
        /// The wrapped collection; Add, Count, the indexer and enumeration all act on this same
        /// instance.
        /// </summary>
        internal object value;

        public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.Source> GetEnumerator()
        {
            // SourceEnumerator wraps the enumerator that the wrapped object returns, cast to
            // non-generic IEnumerator.
            return new SourceEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Routes the non-generic interface to the typed enumerator.
            return this.GetEnumerator();
        }

[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]        public object VSTOObject
        {
            get
            {
                // The raw object, for use where no typed member exists.
                return this.value;
            }
        }


        public Sources(object value) {

        this.value = value;

        }


        /// <summary>
        /// Packs Data into a one-element argument array and calls the wrapped Add; its return value
        /// is discarded, so callers get no handle to the new entry.
        /// </summary>
        public void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string Data)
        {
            object[] paramsArray = new object[] {
                    Data};
            try
            {
                // InvokeMethod calls Add with the packed array as its arguments.
                this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (TargetInvocationException tie)
            {
                // Unwraps the target's exception so a rejected Data value surfaces as the wrapped
                // object's own error.
                throw tie.InnerException;
            }
        }
        

        public int Count
        {
            get
            {
                try
                {
                    // Count is read fresh on every call, so it includes entries added through Add.
                    return ((int)(this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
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
                    // Only a non-null result gets an Application wrapper.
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
                    // Returned as a plain object, since Parent's type is not fixed here.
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


        public TorvoTor.PerfectIt.Interop.Word.Source this[int i]
        {
            get
            {
                try
                {
                    // The index goes straight to Item; the wrapped object decides whether it is
                    // valid.
                    return new TorvoTor.PerfectIt.Interop.Word.Source(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] {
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
