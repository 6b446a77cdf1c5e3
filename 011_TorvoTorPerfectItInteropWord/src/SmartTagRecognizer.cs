/*
 * Wraps a late-bound smart tag recognizer object and reads or writes its members by name through
 * reflection, one call per access. Strings come back as-is or null, Application results are
 * wrapped anew on every read, and Parent is returned raw. Exceptions raised inside the target are
 * unwrapped from TargetInvocationException before being rethrown. Enabled is the only member that
 * can be written.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    using System;
    using System.Reflection;
    
    
    public class SmartTagRecognizer {
        
        /// <summary>
        /// Object every member reflects on; there is no null check, so a null value fails on the
        /// first member access.
        /// </summary>
        internal object value; // internal object, not accessible to API-consumers

        public SmartTagRecognizer(object value) {
            this.value=value;
        }
        
        /// <summary>
        /// Returns the held object itself; marked obsolete, so callers get a compiler warning.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        public string FullName {
            get {
                try {
                    // Null stays null; a non-string result throws InvalidCastException at the
                    // cast.
                    object value = this.value.GetType().InvokeMember("FullName", BindingFlags.GetProperty, null, this.value, null);
                    if (value != null) {
                        return (string)value;
                    }
                    else {
                        return null;
                    }
                }
                catch (TargetInvocationException ex) {
                    // Rethrows what the target itself threw rather than the reflection wrapper, so
                    // callers can catch the real exception type.
                    throw ex.InnerException;
                }
            }
        }
        
        public Application Application {
            get {
                try {
                    object value = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (value != null) {
                        // A new wrapper per read, so two reads never return the same instance.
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
                    // Unboxing fails with NullReferenceException or InvalidCastException if the
                    // result is null or not an int.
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
        
        public bool Enabled {
            get {
                try {
                    return (bool)this.value.GetType().InvokeMember("Enabled", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The bool is boxed into a one-element argument array for the property set; an
                    // exception inside the target surfaces unwrapped, as in the getter.
                    this.value.GetType().InvokeMember("Enabled", BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public string ProgID {
            get {
                try {
                    // Same null-or-string rule as FullName.
                    object value = this.value.GetType().InvokeMember("ProgID", BindingFlags.GetProperty, null, this.value, null);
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
        
        public string Caption {
            get {
                try {
                    object value = this.value.GetType().InvokeMember("Caption", BindingFlags.GetProperty, null, this.value, null);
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
