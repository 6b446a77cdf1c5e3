/*
 * Wraps a chart-category collection object and reaches its members late-bound, by name, through
 * Type.InvokeMember on the held object. Item and _Default pass the index on untouched and wrap any
 * non-null result in a new ChartCategory. Application results are wrapped in Application, Parent
 * comes back raw, and Count and Creator are unboxed to int. Each forwarding member catches
 * TargetInvocationException and rethrows its inner exception, so callers see the error raised by
 * the wrapped member.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    public class CategoryCollection {
        
        /// <summary>
        /// The wrapped object. The constructor stores it without a null check, so a null value
        /// fails only later, with a NullReferenceException from value.GetType() on the first
        /// forwarded call.
        /// </summary>
        internal object value;
        
        public CategoryCollection(object value) {
            this.value = value;
        }
        
        /// <summary>
        /// Hands back the raw wrapped object for direct use, and the Obsolete attribute makes each
        /// use raise a build warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }
        
        /// <summary>
        /// Index is marshalled as a VARIANT and forwarded as the single argument of Item, so what
        /// it may hold is decided by the wrapped object.
        /// </summary>
        public ChartCategory Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index) {
            object[] paramArray = new object[] {
                    Index};
            try {
                object returnItem = value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, paramArray);
                // A null result gives null. Otherwise each call builds a new ChartCategory, so two
                // lookups of the same index return distinct wrapper instances.
                if ((returnItem != null)) {
                    return new ChartCategory(returnItem);
                }
                else {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception) {
                // Only exceptions raised inside the invoked member arrive wrapped this way.
                // Exceptions that InvokeMember raises itself are not caught and pass through
                // unchanged.
                throw exception.InnerException;
            }
        }
        
        public ChartCategory _Default([In()] [MarshalAs(UnmanagedType.Struct)] object Index) {
            object[] paramArray = new object[] {
                    Index};
            try {
                // Same path as Item, but calls the member named _Default.
                object returnItem = value.GetType().InvokeMember("_Default", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((returnItem != null)) {
                    return new ChartCategory(returnItem);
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
                    // Returned as the raw object, not wrapped, so callers pick the wrapper type
                    // themselves. A null result comes back as null.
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
                    // a boxed value of any other type throws InvalidCastException.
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
                        // Each read creates a new Application wrapper around the result.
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
                    // Unboxed like Count, with the same exceptions for null or non-int results.
                    return ((int)(returnItem));
                }
                catch (System.Reflection.TargetInvocationException exception) {
                    throw exception.InnerException;
                }
            }
        }
    }
}
