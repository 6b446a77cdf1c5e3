/*
 * Wraps a late-bound bookmark object and forwards each method and property to it by name through
 * reflection, so this class needs no compile-time reference to the object's own type. Every member
 * takes the same path: look the member up on value's runtime type with InvokeMember, unwrap a
 * TargetInvocationException so the target's own exception reaches the caller, then convert the
 * result. Object results are wrapped in this namespace's Bookmark, Range or Application classes,
 * with null passed through as null, while flags, numbers and enums are unboxed directly. The only
 * shared state is the wrapped value.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    
    
    public class Bookmark {
        
        /// <summary>
        /// The object every member dispatches to; it is internal, so other code in the same
        /// assembly can read or replace it, and it must be non-null before any member runs, since
        /// each one starts with value.GetType().
        /// </summary>
        internal object value;
        
        /// <summary>
        /// Stores the object without checking it; a null here surfaces only later, as a
        /// NullReferenceException from the first member call.
        /// </summary>
        public Bookmark(object value) {
            this.value = value;
        }
        
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        public void Select() {
            try {
                // A null argument array makes InvokeMethod call the parameterless Select; anything
                // the target throws arrives wrapped in TargetInvocationException.
                this.value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                // Rethrowing the inner exception lets callers catch the target's own exception
                // type instead of the reflection wrapper.
                throw e.InnerException;
            }
        }
        
        public void Delete() {
            try {
                this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Sends Name as the single positional argument and wraps a non-null result in a new
        /// Bookmark; a null result yields null rather than a wrapper around null.
        /// </summary>
        public Bookmark Copy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Name) {
            object[] Parameters = new object[] {
                    Name};
            try {
                object result = this.value.GetType().InvokeMember("Copy", System.Reflection.BindingFlags.InvokeMethod, null, this.value, Parameters);
                if ((result != null)) {
                    return new Bookmark(result);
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
                    // The direct string cast throws InvalidCastException if the target returns a
                    // non-string; null comes back as null.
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
        
        public Range Range {
            get {
                try {
                    // A new Range wrapper is built on every read, so two reads give two distinct
                    // instances even when the underlying object is the same.
                    object result = this.value.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Range(result);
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
        
        public bool Empty {
            get {
                try {
                    // Unboxing to bool needs a boxed Boolean from the target; any other type, or
                    // null, throws instead of converting.
                    return ((bool)(this.value.GetType().InvokeMember("Empty", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int Start {
            get {
                try {
                    // Start and End unbox as int, so a boxed value of another numeric type throws
                    // InvalidCastException.
                    return ((int)(this.value.GetType().InvokeMember("Start", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The new integer goes out as a one-element argument array; a later read asks
                    // the target again, so it reports what the target stored.
                    this.value.GetType().InvokeMember("Start", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public int End {
            get {
                try {
                    return ((int)(this.value.GetType().InvokeMember("End", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("End", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public bool Column {
            get {
                try {
                    return ((bool)(this.value.GetType().InvokeMember("Column", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        public WdStoryType StoryType {
            get {
                try {
                    // Unboxes as int, then casts to WdStoryType; the enum cast does not validate,
                    // so a number with no named member comes back unchanged.
                    return ((WdStoryType)(((int)(this.value.GetType().InvokeMember("StoryType", System.Reflection.BindingFlags.GetProperty, null, this.value, null)))));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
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
                    // Parent is returned as the raw object with no wrapper, so callers must cast
                    // or wrap it themselves.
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
    }
}
