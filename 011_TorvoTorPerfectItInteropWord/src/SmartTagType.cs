/*
 * Wraps a late-bound smart tag type object and exposes its members as read-only properties
 * resolved by name through reflection. Strings pass through or stay null, and Parent is returned
 * raw. Application, SmartTagActions and SmartTagRecognizers results are each placed in a new
 * wrapper on every read, which is how callers move from a type to its actions and recognizers.
 * Exceptions thrown by the target are unwrapped from TargetInvocationException before being
 * rethrown.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    using System;
    using System.Reflection;
    
    
    public class SmartTagType {
        
        /// <summary>
        /// Target of every reflected read; stored unchecked, so a null value makes each property
        /// throw NullReferenceException.
        /// </summary>
        internal object value; // internal object, not accessible to API-consumers

        public SmartTagType(object value) {
            this.value=value;
        }
        
        /// <summary>
        /// Exposes the held object itself; obsolete, so any use warns at compile time.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        public string Name {
            get {
                try {
                    // A null result stays null; any other non-string result makes the cast throw
                    // InvalidCastException.
                    object value = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, null);
                    if (value != null) {
                        return (string)value;
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public Application Application {
            get {
                try {
                    object value = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (value != null) {
                        return new Application(value);
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    // A null or non-int result makes the unboxing throw rather than return 0.
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    object value = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (value != null) {
                        return value;
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public SmartTagActions SmartTagActions {
            get {
                try {
                    // Each read creates a new SmartTagActions around the returned object; a null
                    // result gives null rather than an empty wrapper.
                    object value = this.value.GetType().InvokeMember("SmartTagActions", BindingFlags.GetProperty, null, this.value, null);
                    if (value != null) {
                        return new SmartTagActions(value);
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public SmartTagRecognizers SmartTagRecognizers {
            get {
                try {
                    // Same pattern as SmartTagActions: a fresh wrapper per read, or null when the
                    // target returns null.
                    object value = this.value.GetType().InvokeMember("SmartTagRecognizers", BindingFlags.GetProperty, null, this.value, null);
                    if (value != null) {
                        return new SmartTagRecognizers(value);
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public string FriendlyName {
            get {
                try {
                    // Null stays null; a non-string result throws at the cast.
                    object value = this.value.GetType().InvokeMember("FriendlyName", BindingFlags.GetProperty, null, this.value, null);
                    if (value != null) {
                        return (string)value;
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
}
