/*
 * Wraps a late-bound object and forwards each member to it by name through reflection. Select and
 * Delete are invoked as parameterless methods and return whatever the object returns. Name is cast
 * to string, and Border and Format results go into new ChartBorder and ChartFormat wrappers.
 * Parent comes back raw. Exceptions raised inside the object are unwrapped from
 * TargetInvocationException before they reach the caller.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    
    
    public class Gridlines {
        
        /// <summary>
        /// The object that every member forwards to. The class sets it only in the constructor, and
        /// a null here makes each call fail at GetType with NullReferenceException.
        /// </summary>
        internal object value;
        
        public Gridlines(object value) {
            this.value = value;
        }
        
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        /// <summary>
        /// InvokeMethod with a null argument array calls Select with no arguments. Its result is
        /// handed back as object, and a null comes back as null.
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
        
        /// <summary>
        /// After Delete, the wrapper still holds the same reference in this.value, so later calls
        /// still go to that object and their outcome depends on its state.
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
        
        public string Name {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        // The cast throws InvalidCastException if the wrapped object returns a
                        // non-string. That exception is raised outside reflection, so the catch
                        // leaves it as is.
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
        
        public object Parent {
            get {
                try {
                    // Parent is not wrapped, unlike Border and Format.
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
        
        public ChartBorder Border {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Border", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        // A new ChartBorder is built on every read, so successive reads give
                        // different wrapper instances.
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
                        // Like Border, this wraps the result in a fresh ChartFormat on every read,
                        // and a null result gives null.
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
                    // A null result makes the unboxing throw NullReferenceException, and a non-int
                    // value throws InvalidCastException. Neither passes through the catch.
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
                    // A non-null result is placed in a new Application wrapper on each read.
                    object returnItem = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
