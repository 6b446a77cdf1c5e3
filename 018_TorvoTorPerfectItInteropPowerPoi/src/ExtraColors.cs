using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    /// <summary>
    /// Wraps a host extra-colour collection; items are enumerated as plain integers rather than
    /// wrapper objects.
    /// </summary>
    public class ExtraColors : IEnumerable<int> {
        internal object value;

        public IEnumerator<int> GetEnumerator() {
            // Each host item must convert to int inside Int32Enumerator, so the collection's items
            // are expected to be integer colour values.
            return new Int32Enumerator((IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        public ExtraColors(object value) {
            this.value = value;
        }

        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }

        /// <summary>
        ///  This is the default member of the collection. Use it to return an object from the collection by using its key. The key is usually the name of the object being returned.
        /// </summary>
        public object _Index([In][MarshalAs(UnmanagedType.Struct)] Int32 Index) {
            object[] paramsArray = new object[1];
            paramsArray[0] = Index;

            object retVal;
            try {
                // The host's result is handed back raw, with no wrapper, and may be null.
                retVal = this.value.GetType().InvokeMember("_Index", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (TargetInvocationException ex) {
                // Only TargetInvocationException is unwrapped; binding failures such as a missing
                // member propagate as they are.
                throw ex.InnerException;
            }
            if (retVal != null) {
                return retVal;
            }
            return null;
        }

        /// <summary>
        ///  This method adds an extra color as type ppColorSchemeColor and color as an RGB value.
        /// </summary>
        /// <param name="Type">Required. <a href="http://msdn.microsoft.com/library/en-us/vbaPPT11/html/ppobjPpColorSchemeIndex.asp">PpColorSchemeIndex</a>. The color to add.</param>
        public void Add([In][MarshalAs(UnmanagedType.Struct)] Int32 Type) {
            object[] paramsArray = new object[1];
            paramsArray[0] = Type;

            try {
                // Only the type argument is forwarded; nothing is returned, so callers must
                // re-read Count or enumerate to see the change.
                this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (TargetInvocationException ex) {
                throw ex.InnerException;
            }
            return;
        }

        /// <summary>
        ///  This method removes the extra colors from the application.
        /// </summary>
        public void Clear() {
            try {
                // Clearing empties the host collection itself, so other wrappers holding the same
                // host object see the change at once.
                this.value.GetType().InvokeMember("Clear", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex) {
                throw ex.InnerException;
            }
            return;
        }

        /// <summary>
        ///  Returns the number of objects that the specified collection contains.
        /// </summary>
        public Int32 Count {
            get {
                try {
                    // The cast assumes the host returns a boxed Int32, as for Fonts.Count.
                    return (Int32)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Application Application {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (retVal != null) {
                        // Returns null instead of a wrapper when the host has no application
                        // object.
                        return new Application(retVal);
                    }
                    return null;
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public object Parent {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (retVal != null) {
                        return retVal;
                    }
                    return null;
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
}
