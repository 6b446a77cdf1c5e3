/*
 * Forwards calls by member name through reflection to a wrapped late-bound object. It mirrors
 * Gridlines member for member: Delete and Select return the object's result, Name is cast to
 * string, Border and Format come back in fresh wrappers, and Creator is cast to int. Any
 * TargetInvocationException is replaced by its inner exception, so callers see the wrapped
 * object's own error.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    
    
    public class HiLoLines {
        
        /// <summary>
        /// Holds the wrapped object; every member dereferences it without a null check.
        /// </summary>
        internal object value;
        
        public HiLoLines(object value) {
            this.value = value;
        }
        
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        /// <summary>
        /// Delete is called with no arguments, and its result, possibly null, is returned
        /// unchanged. The wrapper keeps its reference afterwards.
        /// </summary>
        public object Delete() {
            try {
                object returnItem = this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if ((returnItem != null)) {
                    return returnItem;
                }
                else {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Select is invoked the same way as Delete, and its result is passed through without
        /// conversion.
        /// </summary>
        public object Select() {
            try {
                object returnItem = this.value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if ((returnItem != null)) {
                    return returnItem;
                }
                else {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        public object Parent {
            get {
                try {
                    // The parent is returned as a raw object, so it has none of the typed members
                    // these wrappers add.
                    object returnItem = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return returnItem;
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
                    object returnItem = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        // A non-string value from the wrapped object makes this cast throw
                        // InvalidCastException outside the reflection call.
                        return ((string)(returnItem));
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

        public ChartBorder Border
        {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Border", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        // Each read creates a new ChartBorder, so comparing two reads by reference
                        // gives false even when they wrap the same object.
                        return new ChartBorder(returnItem);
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
        
        public ChartFormat Format {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Format", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        // Format is wrapped in a new ChartFormat on every read.
                        return new ChartFormat(returnItem);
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
                    // The unboxing cast throws on null or on a non-int value, and that exception
                    // is not unwrapped by the catch.
                    return ((int)(this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public Application Application {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    // A null Application result gives null rather than a wrapper around null.
                    if ((returnItem != null)) {
                        return new Application(returnItem);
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
    }
}
