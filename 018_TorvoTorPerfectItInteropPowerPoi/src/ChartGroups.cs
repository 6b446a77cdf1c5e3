/*
 * Wraps a late-bound collection of chart groups and forwards its members by name through
 * reflection, unwrapping TargetInvocationException so callers see the target's own exception. Item
 * hands back each element inside a new ChartGroup wrapper, Application is wrapped as well, and
 * Count, Creator and Parent return the target's values directly.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    public class ChartGroups {

        /// <summary>
        /// The wrapped collection. A null stored here makes every member throw when it calls
        /// GetType.
        /// </summary>
        internal object value;

        public ChartGroups(object value) {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
          get
          {
            return this.value;
          }
        }

        /// <summary>
        /// Unlike ChartGroup's collection methods, Index is required here. It is forwarded as the
        /// single argument, so the kinds of key accepted are decided by the target. A null result
        /// returns null; otherwise each call builds a new ChartGroup, so repeated calls with one
        /// index give distinct wrappers.
        /// </summary>
        public ChartGroup Item([In, MarshalAs(UnmanagedType.Struct)] object Index) {
            object result = null;
            object[] args = new object[] { Index };
            try {
                result = value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, args);
            }
            catch (TargetInvocationException targetInvocationEx) {
                throw (targetInvocationEx.InnerException);
            }
            return (result == null ? null : new ChartGroup(result));
        }

        public object Parent {
            get {
                object result = null;
                try {
                    result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
        }

        public int Count {
            get {
                int result = 0;
                try {
                    // Unboxed as exactly Int32 and fetched on every read, so the count reflects
                    // the target at the moment of the call.
                    result = (int)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
        }

        public int Creator {
            get {
                int result = 0;
                try {
                    result = (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result);
            }
        }

        public Application Application {
            get {
                object result = null;
                try {
                    result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException targetInvocationEx) {
                    throw (targetInvocationEx.InnerException);
                }
                return (result == null ? null : new Application(result));
            }
        }
    }
}
