/*
 * Wraps a PowerPoint custom-layout collection through late-bound reflection calls on a held COM
 * object. Members forward by name, wrap returned layouts in CustomLayout, and unwrap
 * TargetInvocationException so COM errors reach callers directly. Adding and pasting layouts
 * change the COM collection itself, so Count and indexing reflect the new contents on their next
 * call.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using System.Reflection;

    public class CustomLayouts : IEnumerable<CustomLayout> {
        /// <summary>
        /// The COM collection every member dispatches to. It is assigned once in the constructor
        /// and never checked for null.
        /// </summary>
        internal object value;
        public IEnumerator<CustomLayout> GetEnumerator() {
            // The COM enumerator is cast to IEnumerator and wrapped to yield CustomLayout items.
            // This call alone has no try/catch.
            return new CustomLayoutEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }
        public CustomLayouts(object value) {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }

        /// <summary>
        /// Hands back the COM result unwrapped as object.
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
        /// <summary>
        /// Unlike Paste, Index has no default, so callers must pick the position. The value is
        /// forwarded unchecked.
        /// </summary>
        public CustomLayout Add([In, MarshalAs(UnmanagedType.Struct)] int Index) {
            var args = new object[] { Index };
            try {
                var result = value.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return new CustomLayout(result);
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Paste() with no argument sends { -1 }. The COM object interprets that value, and a null
        /// result gives null.
        /// </summary>
        public CustomLayout Paste([In, MarshalAs(UnmanagedType.Struct)] int Index = -1) {
            var args = new object[] { Index };
            try {
                var result = value.GetType().InvokeMember("Paste", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return new CustomLayout(result);
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }

        public int Count {
            get {
                try {
                    return (int)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a typed Application wrapper, or null when the COM property is null.
        /// </summary>
        public Application Application {
            get {
                try {
                    var result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null) {
                        return new Application(result);
                    }
                    return null;
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object Parent {
            get {
                try {
                    var result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null) {
                        return result;
                    }
                    return null;
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        public CustomLayout this[int i] {
            get {
                try {
                    // Item is called as a method with i as its single argument. The result is
                    // wrapped in CustomLayout without a null check.
                    return new CustomLayout(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
