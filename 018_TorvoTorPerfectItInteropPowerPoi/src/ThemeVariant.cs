/*
 * Wraps one theme variant object and forwards its read-only members late-bound by name through
 * Type.InvokeMember. Application is wrapped in a new Application and Parent is returned raw. Name
 * and Id are cast to string, and Width and Height are unboxed to int. Each forwarding member
 * catches TargetInvocationException and rethrows its inner exception, so callers see the wrapped
 * member's own error.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    using System.Reflection;
    
    public class ThemeVariant {
        
        /// <summary>
        /// The wrapped object, stored unchecked. A null value surfaces as a NullReferenceException
        /// from value.GetType() on the first forwarded call.
        /// </summary>
        internal object value;
        
        public ThemeVariant(object value) {
            this.value = value;
        }
        
        /// <summary>
        /// Gives direct access to the raw wrapped object. The Obsolete attribute flags each use at
        /// build time.
        /// </summary>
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
                        // A new Application wrapper is created per read, and null stays null.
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
                        // Passed back raw, without any wrapper.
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
        
        public string Name {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null)) {
                        // The cast requires a string. A non-null result of another type throws
                        // InvalidCastException.
                        return ((string)(returnItem));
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
        
        public int Width {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, value, null);
                    // Unboxing needs a boxed int. A null result throws NullReferenceException, and
                    // a boxed value of another numeric type, such as a double, throws
                    // InvalidCastException.
                    return ((int)(returnItem));
                }
                catch (System.Reflection.TargetInvocationException exception) {
                    throw exception.InnerException;
                }
            }
        }
        
        public int Height {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, value, null);
                    // Unboxed the same way as Width, so the same null and type rules apply.
                    return ((int)(returnItem));
                }
                catch (System.Reflection.TargetInvocationException exception) {
                    throw exception.InnerException;
                }
            }
        }
        
        public string Id {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Id", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null)) {
                        // Cast to string like Name. Null is returned as null, and any other
                        // non-string result throws InvalidCastException.
                        return ((string)(returnItem));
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
