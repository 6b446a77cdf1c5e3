/*
 * Wraps a late-bound routing slip object and forwards its operations and settings by name through
 * reflection. Reset and AddRecipient invoke methods on the target, while the properties read or
 * write its subject, message, delivery mode, tracking, protection and return flags, plus a
 * read-only Status. Each member looks the name up on value's runtime type with InvokeMember and
 * converts the returned object. Enum-typed properties travel as plain integers in both directions.
 * A TargetInvocationException is unwrapped so the target's own exception reaches the caller. The
 * wrapped value is the only state, and it must be non-null before any member runs.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    
    
    public class RoutingSlip {
        
        /// <summary>
        /// The wrapped routing slip object; each member reads it, and none here replaces it after
        /// construction.
        /// </summary>
        internal object value;
        
        /// <summary>
        /// Accepts any object, including null, without checking; a wrong or null object fails only
        /// on the first member call.
        /// </summary>
        public RoutingSlip(object value) {
            this.value = value;
        }
        
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        public void Reset() {
            try {
                // Calls the target's parameterless Reset with a null argument array; the result,
                // if any, is discarded.
                this.value.GetType().InvokeMember("Reset", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Places Recipient in a one-element argument array and invokes AddRecipient; repeated
        /// calls each pass their own name, and how duplicates are handled is left to the target.
        /// </summary>
        public void AddRecipient([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Recipient) {
            object[] Parameters = new object[] {
                    Recipient};
            try {
                this.value.GetType().InvokeMember("AddRecipient", System.Reflection.BindingFlags.InvokeMethod, null, this.value, Parameters);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        public Application Application {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        // Wraps the returned object in a new Application on every read; null
                        // passes through as null.
                        return new Application(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    // The unbox to int throws InvalidCastException if the target returns any other
                    // boxed type.
                    return ((int)(this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    // Parent is handed back raw, without a wrapper; both branches of the null
                    // check return the value as received.
                    object result = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return result;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public string Subject {
            get {
                try {
                    // Returns null when the target returns null; a non-string result throws at the
                    // cast.
                    object result = this.value.GetType().InvokeMember("Subject", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((string)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The string, or null, is passed through as the only argument, with no
                    // trimming or validation here.
                    this.value.GetType().InvokeMember("Subject", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public string Message {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Message", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((string)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Like Subject, the message text is forwarded as-is in a one-element argument
                    // array.
                    this.value.GetType().InvokeMember("Message", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public WdRoutingSlipDelivery Delivery {
            get {
                try {
                    // Reads the delivery setting as a boxed int and casts it to
                    // WdRoutingSlipDelivery; an unnamed number is kept, not rejected.
                    return ((WdRoutingSlipDelivery)(((int)(this.value.GetType().InvokeMember("Delivery", System.Reflection.BindingFlags.GetProperty, null, this.value, null)))));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // (int)value sends the underlying number, so an enum value whose number is 1
                    // goes out as boxed int 1, not as this library's enum type.
                    this.value.GetType().InvokeMember("Delivery", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                (int)value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public bool TrackStatus {
            get {
                try {
                    // TrackStatus and ReturnWhenDone unbox straight to bool, so the target must
                    // return a boxed Boolean.
                    return ((bool)(this.value.GetType().InvokeMember("TrackStatus", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("TrackStatus", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public WdProtectionType Protect {
            get {
                try {
                    // Protection reads and writes go through int in the same two-step way as
                    // Delivery.
                    return ((WdProtectionType)(((int)(this.value.GetType().InvokeMember("Protect", System.Reflection.BindingFlags.GetProperty, null, this.value, null)))));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Protect", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                (int)value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public bool ReturnWhenDone {
            get {
                try {
                    return ((bool)(this.value.GetType().InvokeMember("ReturnWhenDone", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ReturnWhenDone", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public WdRoutingSlipStatus Status {
            get {
                try {
                    // Status has only a getter; the value is unboxed as int and cast to
                    // WdRoutingSlipStatus.
                    return ((WdRoutingSlipStatus)(((int)(this.value.GetType().InvokeMember("Status", System.Reflection.BindingFlags.GetProperty, null, this.value, null)))));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
