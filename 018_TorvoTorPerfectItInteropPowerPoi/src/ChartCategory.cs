/*
 * Wraps one chart category object, such as those returned by CategoryCollection.Item and _Default.
 * It forwards Parent, Name and IsFiltered late-bound through Type.InvokeMember and rethrows the
 * inner exception of any TargetInvocationException.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    using System.Reflection;
    
    public class ChartCategory {
        
        /// <summary>
        /// Stored unchecked by the constructor. A null value makes the first forwarded call throw
        /// from value.GetType().
        /// </summary>
        internal object value;
        
        public ChartCategory(object value) {
            this.value = value;
        }
        
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }
        
        public object Parent {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if ((returnItem != null)) {
                        // Parent is returned as a raw object with no wrapper.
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
        
        public bool IsFiltered {
            get {
                try {
                    object returnItem = value.GetType().InvokeMember("IsFiltered", BindingFlags.GetProperty, null, value, null);
                    // Unboxing needs a boxed bool. A null result throws NullReferenceException.
                    return ((bool)(returnItem));
                }
                catch (System.Reflection.TargetInvocationException exception) {
                    throw exception.InnerException;
                }
            }
            set {
                try {
                    // Inside this setter, the keyword value is the new bool, so the wrapped object
                    // must be reached as this.value. Mixing the two would aim the call at a boxed
                    // bool.
                    object[] paramArray = new object[] {
                            value};
                    // Sent as a SetProperty invocation with the new value as its only argument.
                    // The returned object is discarded.
                    object returnItem = this.value.GetType().InvokeMember("IsFiltered", BindingFlags.SetProperty, null, this.value, paramArray);
                }
                catch (System.Reflection.TargetInvocationException exception) {
                    throw exception.InnerException;
                }
            }
        }
    }
}
