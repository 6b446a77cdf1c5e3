/*
 * Wraps a late-bound collection of XML namespaces behind typed members, each of which calls a
 * member of the same name on the stored object through reflection. InstallManifest packs its two
 * arguments in order and forwards them. The remaining members read the count, the owner objects
 * and indexed or enumerated items. Errors raised by the wrapped object are rethrown as themselves
 * once the reflection layer is removed.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    public class XMLNamespaces : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.XMLNamespace>
    {

        /// <summary>
        /// Target object for every reflection call; set only by the constructor.
        /// </summary>
        internal object value;

        public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.XMLNamespace> GetEnumerator()
        {
            // XMLNamespaceEnumerator receives the wrapped object's enumerator as non-generic
            // IEnumerator.
            return new XMLNamespaceEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Non-generic enumeration reuses the typed enumerator.
            return this.GetEnumerator();
        }

[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]        public object VSTOObject
        {
            get
            {
                // Exposes the wrapped object unchanged.
                return this.value;
            }
        }


        public XMLNamespaces(object value) {

        this.value = value;

        }


        /// <summary>
        /// InstallForAllUsers defaults to false in C#, and that default is passed explicitly, so
        /// the wrapped method always receives two arguments.
        /// </summary>
        public void InstallManifest([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string Path, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] bool InstallForAllUsers = false)
        {
            // Argument order must match the wrapped method's parameter order: Path first, then
            // InstallForAllUsers.
            object[] paramsArray = new object[] {
                    Path,
                    InstallForAllUsers};
            try
            {
                // The call's return value, if any, is discarded.
                this.value.GetType().InvokeMember("InstallManifest", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (TargetInvocationException tie)
            {
                // A failure inside InstallManifest, such as a rejected Path, surfaces as the
                // wrapped object's own exception.
                throw tie.InnerException;
            }
        }
        

        public int Count
        {
            get
            {
                try
                {
                    // Unboxes Count, which fails with InvalidCastException unless the result is a
                    // boxed int.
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
                    // Wraps Application only when it is present.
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
                    // Parent is passed back as an untyped object.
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


        public TorvoTor.PerfectIt.Interop.Word.XMLNamespace this[int i]
        {
            get
            {
                try
                {
                    // The index is forwarded untouched; range and base are the wrapped object's
                    // concern.
                    return new TorvoTor.PerfectIt.Interop.Word.XMLNamespace(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] {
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
