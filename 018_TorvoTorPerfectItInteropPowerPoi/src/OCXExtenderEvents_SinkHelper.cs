/*
 * Wraps an object and forwards two parameterless calls, GotFocus and LostFocus, late-bound by name
 * through Type.InvokeMember. Each call discards the result and rethrows the inner exception of a
 * TargetInvocationException.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    using System.Reflection;
    
    public class OCXExtenderEvents_SinkHelper {
        
        /// <summary>
        /// Not checked for null, so a null value fails at value.GetType() on the first call.
        /// </summary>
        internal object value;
        
        public OCXExtenderEvents_SinkHelper(object value) {
            this.value = value;
        }
        
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }
        
        public void GotFocus() {
            try {
                // Invoked with no arguments, and nothing is returned to the caller.
                object returnItem = value.GetType().InvokeMember("GotFocus", BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException exception) {
                throw exception.InnerException;
            }
        }
        
        public void LostFocus() {
            try {
                // Same pattern as GotFocus, but for the member named LostFocus.
                object returnItem = value.GetType().InvokeMember("LostFocus", BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException exception) {
                throw exception.InnerException;
            }
        }
    }
}
