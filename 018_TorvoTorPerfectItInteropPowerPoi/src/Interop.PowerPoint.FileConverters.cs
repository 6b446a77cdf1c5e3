/*
 * Wraps a read-only PowerPoint file-converter collection through late-bound reflection calls on a
 * held COM object. It only exposes counting, indexing and enumeration, with each returned
 * converter wrapped in FileConverter. COM errors are unwrapped from TargetInvocationException
 * before they reach callers.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using System.Reflection;

    public class FileConverters : IEnumerable<FileConverter> {
        internal object value;
        public IEnumerator<FileConverter> GetEnumerator() {
            // Without a try/catch, an enumeration failure stays wrapped in
            // TargetInvocationException.
            return new FileConverterEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }
        public FileConverters(object value) {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }

        /// <summary>
        /// Returns the raw COM result with no wrapper.
        /// </summary>
        public object _Index([In, MarshalAs(UnmanagedType.Struct)] int Index) {
            var args = new object[] { Index };
            try {
                var result = value.GetType().InvokeMember("_Index", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return result;
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }

        public int Count {
            get {
                try {
                    // The cast to int runs after the call, so a non-int result throws
                    // InvalidCastException outside the catch.
                    return (int)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        public FileConverter this[int i] {
            get {
                try {
                    // The index is forwarded unchanged, and the result is wrapped without a null
                    // check.
                    return new FileConverter(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
