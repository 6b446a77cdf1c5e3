using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    /// <summary>
    /// Wraps a host fonts collection held as an untyped object; every member is reached by
    /// late-bound reflection, so a misspelt member name fails only at run time.
    /// </summary>
    public class Fonts : IEnumerable<Font> {
        internal object value;

        public IEnumerator<Font> GetEnumerator() {
            // The host enumerator is wrapped so each item comes back as a Font wrapper rather than
            // a raw host object.
            return new FontEnumerator((IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        public Fonts(object value) {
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
            // Arguments travel to the host in an object array, in the order the host member
            // declares them.
            object[] paramsArray = new object[1];
            paramsArray[0] = Index;

            object retVal;
            try {
                retVal = this.value.GetType().InvokeMember("_Index", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (TargetInvocationException ex) {
                // Rethrowing the inner exception hands callers the host's own error instead of the
                // reflection wrapper; this resets that exception's stack trace.
                throw ex.InnerException;
            }
            if (retVal != null) {
                return retVal;
            }
            return null;
        }

        /// <summary>
        /// This method returns a <see cref="T:Microsoft.Office.Interop.PowerPoint.Font" /> object that represents a specified font.
        /// </summary>
        /// <param name="Original">Required. <see cref="T:System.String" />. String. The font you want to replace.</param>
        /// <param name="Replacement">Required. <see cref="T:System.String" />. String. The font you want to use instead of the <paramref name="Original" /> font.</param>
        public void Replace([In][MarshalAs(UnmanagedType.Struct)] String Original, [In][MarshalAs(UnmanagedType.Struct)] String Replacement) {
            object[] paramsArray = new object[2];
            paramsArray[0] = Original;
            paramsArray[1] = Replacement;

            try {
                // Nothing is returned; any failure in the host surfaces only as the rethrown
                // exception.
                this.value.GetType().InvokeMember("Replace", BindingFlags.InvokeMethod, null, this.value, paramsArray);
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
                    // The unboxing cast requires the host to return a boxed Int32; any other
                    // numeric type throws InvalidCastException.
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
                        // A null from the host stays null rather than becoming an empty wrapper.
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

        /// <summary>
        /// Unlike the other getters, a null item is still wrapped, giving a Font around null.
        /// </summary>
        public Font this[int i] {
            get {
                try {
                    // The index is passed to the host unchanged, so its base and valid range are
                    // whatever the host collection uses.
                    object retVal = this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i });
                    return new Font(retVal);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
}
