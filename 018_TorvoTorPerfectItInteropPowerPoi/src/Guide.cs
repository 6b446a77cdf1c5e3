/*
 * Wraps a guide object and forwards its members late-bound by name through Type.InvokeMember.
 * Reads return a new wrapper (Application, ColorFormat), the raw object (Parent) or an unboxed
 * value (Orientation, Position). Delete and the Position setter send a call and discard its
 * result. Each forwarding member catches TargetInvocationException and rethrows the inner
 * exception raised by the wrapped member.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    using System.Reflection;
    
    public class Guide {
        
        /// <summary>
        /// Held without a null check. A null value makes the first forwarded call throw from
        /// value.GetType().
        /// </summary>
        internal object value;
        
        public Guide(object value) {
            this.value = value;
        }
        
        /// <summary>
        /// Returns the raw wrapped object. The Obsolete attribute flags each use at build time.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }
        
        public void Delete() {
            try {
                // Invoked with no arguments and its result dropped. This wrapper keeps its
                // reference afterwards, so any later call goes to the same wrapped object.
                object returnItem = value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException exception) {
                throw exception.InnerException;
            }
        }
        
        public Application Application {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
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
                    // Returned raw, without a wrapper, and null stays null.
                    object returnItem = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null)) {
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
        
        public PpGuideOrientation Orientation {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Orientation", BindingFlags.GetProperty, null, value, null);
                    // Unboxes to int, then casts to the enum. The cast accepts any int, so a
                    // result of 7 becomes (PpGuideOrientation)7 whether or not that is a named
                    // member. Any non-int result throws InvalidCastException.
                    return ((PpGuideOrientation)((int)(returnItem)));
                }
                catch (System.Reflection.TargetInvocationException exception) {
                    throw exception.InnerException;
                }
            }
        }
        
        public float Position {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Position", BindingFlags.GetProperty, null, value, null);
                    // Unboxing needs a boxed float exactly. A boxed double, for example, throws
                    // InvalidCastException instead of converting.
                    return ((float)(returnItem));
                }
                catch (System.Reflection.TargetInvocationException exception) {
                    throw exception.InnerException;
                }
            }
            set {
                try {
                    // In this setter, value is the new float, so the wrapped object is reached as
                    // this.value.
                    object[] paramArray = new object[] {
                            value};
                    // The new position is the single argument of a SetProperty call, and the
                    // returned object is ignored.
                    object returnItem = this.value.GetType().InvokeMember("Position", BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException exception) {
                    throw exception.InnerException;
                }
            }
        }
        
        public ColorFormat Color {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Color", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null)) {
                        // Each read wraps the result in a new ColorFormat. A null result returns
                        // null.
                        return new ColorFormat(returnItem);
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
