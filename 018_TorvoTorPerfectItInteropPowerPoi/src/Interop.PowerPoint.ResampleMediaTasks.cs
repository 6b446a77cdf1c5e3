/*
 * Wraps a PowerPoint collection of media resample tasks through late-bound reflection calls on a
 * held COM object. Besides counting, indexing and enumerating tasks, it forwards commands that
 * pause, resume or cancel the whole batch, and reads an overall percent-complete value. The
 * wrapper keeps no state of its own, so each read queries the COM object again. COM errors are
 * unwrapped from TargetInvocationException before they reach callers.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using System.Reflection;

    public class ResampleMediaTasks : IEnumerable<ResampleMediaTask> {
        internal object value;
        public IEnumerator<ResampleMediaTask> GetEnumerator() {
            // The COM enumerator is wrapped to yield ResampleMediaTask items. Failures here are
            // not unwrapped.
            return new ResampleMediaTaskEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }
        public ResampleMediaTasks(object value) {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }

        /// <summary>
        /// Returns the COM result as a plain object, with no wrapper.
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

        public void Pause() {
            try {
                // Passes null arguments because the COM method takes none. The wrapper does not
                // track whether the batch is paused, so call order is left to the COM object.
                this.value.GetType().InvokeMember("Pause", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public void Cancel() {
            try {
                // Forwarded the same way as Pause.
                this.value.GetType().InvokeMember("Cancel", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public void Resume() {
            try {
                // Forwarded the same way as Pause. Any rule about calling it only after Pause is
                // enforced by the COM side, if at all.
                this.value.GetType().InvokeMember("Resume", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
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

        public int PercentComplete {
            get {
                try {
                    // Fetched fresh on each read and unboxed to int. A non-int value would throw
                    // InvalidCastException outside the catch.
                    return (int)value.GetType().InvokeMember("PercentComplete", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        public ResampleMediaTask this[int i] {
            get {
                try {
                    // The index is passed unchanged, and the result is wrapped in
                    // ResampleMediaTask without a null check.
                    return new ResampleMediaTask(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
