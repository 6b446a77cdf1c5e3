/*
 * Wraps a full series collection object and forwards its members late-bound by name through
 * Type.InvokeMember on the held object. Item and _Default pass the index on unchanged and wrap a
 * non-null result in a new Series. Application is wrapped in Application, Parent is returned raw,
 * and Count and Creator are unboxed to int. Each forwarding member unwraps
 * TargetInvocationException so callers get the wrapped member's own exception.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    public class FullSeriesCollection {
        
        /// <summary>
        /// The wrapped object. It is not checked for null, so a null value surfaces as a
        /// NullReferenceException from value.GetType() on the first forwarded call.
        /// </summary>
        internal object value;
        
        public FullSeriesCollection(object value) {
            this.value = value;
        }
        
        /// <summary>
        /// Exposes the raw wrapped object, and each use produces an Obsolete build warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }
        
        /// <summary>
        /// Index is marshalled as a VARIANT and handed to Item as its only argument. Its accepted
        /// forms are whatever the wrapped object allows.
        /// </summary>
        public Series Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index) {
            object[] paramArray = new object[] {
                    Index};
            try {
                object returnItem = value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, paramArray);
                // Null maps to null. Otherwise each call wraps the result in a new Series, so
                // repeated lookups never share a wrapper instance.
                if ((returnItem != null)) {
                    return new Series(returnItem);
                }
                else {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception) {
                // Only exceptions thrown inside the invoked member are unwrapped here. Errors
                // raised by InvokeMember itself are not caught.
                throw exception.InnerException;
            }
        }
        
        public Series _Default([In()] [MarshalAs(UnmanagedType.Struct)] object Index) {
            object[] paramArray = new object[] {
                    Index};
            try {
                // Follows the same steps as Item, but calls the member named _Default.
                object returnItem = value.GetType().InvokeMember("_Default", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((returnItem != null)) {
                    return new Series(returnItem);
                }
                else {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception) {
                throw exception.InnerException;
            }
        }
        
        public object Parent {
            get {
                try {
                    // The result is passed back unwrapped, so callers choose how to treat it. Null
                    // passes through as null.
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
        
        public int Count {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                    // Unboxing needs a boxed int. A null result throws NullReferenceException, and
                    // any other boxed type throws InvalidCastException.
                    return ((int)(returnItem));
                }
                catch (System.Reflection.TargetInvocationException exception) {
                    throw exception.InnerException;
                }
            }
        }
        
        public Application Application {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null)) {
                        // A new Application wrapper is created on each read.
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
        
        public int Creator {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                    // Unboxed the same way as Count, so the same null and type rules apply.
                    return ((int)(returnItem));
                }
                catch (System.Reflection.TargetInvocationException exception) {
                    throw exception.InnerException;
                }
            }
        }
    }
}
