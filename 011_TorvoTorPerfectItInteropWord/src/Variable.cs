/*
 * Wraps a late-bound variable object and reaches its Delete method and its Name, Value, Index,
 * Application, Creator and Parent properties by name through reflection. Each member calls
 * InvokeMember on value's runtime type, converts the result, and rethrows the inner exception of
 * any TargetInvocationException. Value is the only writable property. The wrapped value must be
 * non-null before any member runs.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    
    
    public class Variable {
        
        /// <summary>
        /// The wrapped variable object; it is set once in the constructor, and no member here
        /// changes it.
        /// </summary>
        internal object value;
        
        public Variable(object value) {
            // Stored without a null check, so a bad argument shows up only on the first member
            // call.
            this.value = value;
        }
        
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        public void Delete() {
            try {
                // Invokes the parameterless Delete; afterwards this wrapper still holds the same
                // reference, and whether later calls on it succeed depends on the target.
                this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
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
                    // Parent is returned raw, without wrapping, in either branch of the null
                    // check.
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
        
        public string Name {
            get {
                try {
                    object result = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
        }
        
        public string Value {
            get {
                try {
                    // Returns null for a null result; any non-string value throws at the cast
                    // rather than being converted to text.
                    object result = this.value.GetType().InvokeMember("Value", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    // The new text, or null, is sent as the only argument, with no formatting
                    // applied here.
                    this.value.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int Index {
            get {
                try {
                    // Index unboxes as int and has no setter, so the position can only be read.
                    return ((int)(this.value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
