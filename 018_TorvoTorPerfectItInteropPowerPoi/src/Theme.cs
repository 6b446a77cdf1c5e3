/*
 * Wraps a theme object and forwards Application, Parent and ThemeVariants to it late-bound by name
 * through Type.InvokeMember. Application and ThemeVariants results go into new wrapper objects,
 * while Parent is returned raw. Each forwarding member rethrows the inner exception of any
 * TargetInvocationException.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    using System.Reflection;
    
    public class Theme {
        
        /// <summary>
        /// Kept without a null check, so a null value fails at value.GetType() on the first
        /// forwarded call.
        /// </summary>
        internal object value;
        
        public Theme(object value) {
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
                    // Each read builds a new Application wrapper. A null result returns null.
                    if ((returnItem != null)) {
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
                        // Returned raw, not wrapped.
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
        
        public ThemeVariants ThemeVariants {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("ThemeVariants", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null)) {
                        // Each read wraps the result in a new ThemeVariants, so two reads give
                        // distinct wrapper instances over whatever the wrapped object returns.
                        return new ThemeVariants(returnItem);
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
    }
}
