/*
 * Wraps a slide navigation object and forwards Application, Parent and Visible to it late-bound by
 * name through Type.InvokeMember. Application is wrapped in a new Application, Parent is returned
 * raw, and Visible is read and written as a bool. Each forwarding member rethrows the inner
 * exception of a TargetInvocationException, so callers see the wrapped member's error.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    using System.Reflection;
    
    public class SlideNavigation {
        
        /// <summary>
        /// The wrapped object, stored without a null check. A null value throws at value.GetType()
        /// on first use.
        /// </summary>
        internal object value;
        
        public SlideNavigation(object value) {
            this.value = value;
        }
        
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }
        
        public Application Application {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null)) {
                        // A new Application wrapper is created on each read, and null maps to
                        // null.
                        return new Application(returnItem);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException exception) {
                    throw exception.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null)) {
                        // Returned raw, without a wrapper, so callers decide what type it is.
                        return returnItem;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException exception) {
                    throw exception.InnerException;
                }
            }
        }
        
        public bool Visible {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Visible", BindingFlags.GetProperty, null, value, null);
                    // Unboxing needs a boxed bool. A null result throws NullReferenceException,
                    // and any other type throws InvalidCastException.
                    return ((bool)(returnItem));
                }
                catch (System.Reflection.TargetInvocationException exception) {
                    throw exception.InnerException;
                }
            }
            set {
                try {
                    // The keyword value here is the new bool, which is why the wrapped object is
                    // addressed as this.value on the next line.
                    object[] paramArray = new object[] {
                            value};
                    // Sent as a SetProperty call with the bool as its only argument, and the
                    // result is discarded.
                    object returnItem = this.value.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException exception) {
                    throw exception.InnerException;
                }
            }
        }
    }
}
