/*
 * Wraps arbitrary objects and forwards calls to them by late binding. Each class keeps the wrapped
 * object in an internal field that its constructor sets. Every method and property except
 * VSTOObject looks up a member with the same name on that object's runtime type through
 * Type.InvokeMember, using InvokeMethod, GetProperty or SetProperty. When the target member
 * throws, reflection wraps the error in TargetInvocationException; each wrapper catches it and
 * rethrows the inner exception, so callers see the target's own exception type. No other state is
 * shared, and calls can be made in any order.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    
    
    /// <summary>
    /// Forwards GotFocus and LostFocus calls to the wrapped object. Binding is by name only, so any
    /// object with public parameterless methods of those names will work.
    /// </summary>
    public class OCXEvents {
        
        /// <summary>
        /// The object every call is forwarded to. It must be non-null before any forwarding member
        /// runs, because GetType() on a null reference throws NullReferenceException before
        /// reflection is reached.
        /// </summary>
        internal object value;
        
        /// <summary>
        /// Stores the reference as given, without checking it. A null or unsuitable object is only
        /// detected when a forwarding member is first called.
        /// </summary>
        public OCXEvents(object value) {
            this.value = value;
        }
        
        /// <summary>
        /// Returns the wrapped object itself, without any reflection, so callers can use members
        /// this wrapper does not expose.
        /// </summary>
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        /// <summary>
        /// Invokes the target's parameterless GotFocus. The args array is null, so only an overload
        /// with no parameters can match.
        /// </summary>
        public void GotFocus() {
            try {
                this.value.GetType().InvokeMember("GotFocus", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                // Rethrows what the target method threw rather than the reflection wrapper.
                // Binding failures such as MissingMethodException are not
                // TargetInvocationException, so they pass through this catch unchanged.
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Same pattern as GotFocus, forwarding to the target's LostFocus.
        /// </summary>
        public void LostFocus() {
            try {
                this.value.GetType().InvokeMember("LostFocus", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
    }
    
    /// <summary>
    /// Forwards methods and properties (position, size, names and a few others) to the wrapped
    /// object by name. It has no compile-time link to the target's type, so a member missing on the
    /// runtime type fails only when it is used.
    /// </summary>
    public class OLEControlClass {
        
        internal object value;
        
        public OLEControlClass(object value) {
            this.value = value;
        }

        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        /// <summary>
        /// Select, Copy, Cut, Delete and Activate all share one form: a parameterless InvokeMethod
        /// call whose result is discarded.
        /// </summary>
        public void Select() {
            try {
                this.value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        public void Copy() {
            try {
                this.value.GetType().InvokeMember("Copy", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        public void Cut() {
            try {
                this.value.GetType().InvokeMember("Cut", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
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
        
        public void Activate() {
            try {
                this.value.GetType().InvokeMember("Activate", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Returns whatever the target's GetLifetimeService returns, as an untyped object. If the
        /// target returns null, so does this method.
        /// </summary>
        public object GetLifetimeService() {
            try {
                object returnItem = this.value.GetType().InvokeMember("GetLifetimeService", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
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
        /// Mirrors GetLifetimeService, forwarding to InitializeLifetimeService and passing its
        /// result through untyped.
        /// </summary>
        public object InitializeLifetimeService() {
            try {
                object returnItem = this.value.GetType().InvokeMember("InitializeLifetimeService", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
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
        /// Left, Top, Height and Width read and write the target property of the same name.
        /// </summary>
        public float Left {
            get {
                try {
                    // The cast unboxes the returned object, so the target must return a boxed
                    // float exactly. For example, a boxed double 12.5 would raise
                    // InvalidCastException here and would not be converted.
                    return ((float)(this.value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Inside this setter, the bare 'value' is the assigned float, while
                    // 'this.value' is the wrapped object. The float is boxed into a one-element
                    // argument array for SetProperty.
                    this.value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same get/set forwarding as Left, applied to Top.
        /// </summary>
        public float Top {
            get {
                try {
                    return ((float)(this.value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same get/set forwarding as Left, applied to Height.
        /// </summary>
        public float Height {
            get {
                try {
                    return ((float)(this.value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same get/set forwarding as Left, applied to Width.
        /// </summary>
        public float Width {
            get {
                try {
                    return ((float)(this.value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the target's Name. On get, a null result comes back as null, and any
        /// non-string result raises InvalidCastException at the cast.
        /// </summary>
        public string Name {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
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
            set {
                try {
                    // A null assignment is forwarded as a null argument. Whether the target
                    // accepts it is up to the target.
                    this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only: returns the target's Automation property untyped, with no cast, so any result
        /// type is passed through.
        /// </summary>
        public object Automation {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Automation", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
        
        /// <summary>
        /// Gets or sets the target's AltHTML string. It uses the same null-passing and cast rules
        /// as Name.
        /// </summary>
        public string AltHTML {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("AltHTML", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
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
            set {
                try {
                    this.value.GetType().InvokeMember("AltHTML", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
    
    /// <summary>
    /// Holds a wrapped object and exposes it only through VSTOObject. It has no forwarding members
    /// of its own.
    /// </summary>
    public class OCXEvents_Event {
        
        internal object value;
        
        public OCXEvents_Event(object value) {
            this.value = value;
        }
        
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
    }
    
    /// <summary>
    /// Forwards delegate-style members (Invoke, DynamicInvoke, Clone, GetInvocationList, Method,
    /// Target and GetObjectData) to the wrapped object by name.
    /// </summary>
    public class OCXEvents_GotFocusEventHandler {
        
        internal object value;
        
        public OCXEvents_GotFocusEventHandler(object value) {
            this.value = value;
        }
        
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        /// <summary>
        /// Calls the target's parameterless Invoke. Any return value is dropped.
        /// </summary>
        public void Invoke() {
            try {
                this.value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Forwards serialization data to the target's GetObjectData.
        /// </summary>
        public void GetObjectData([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Runtime.Serialization.SerializationInfo info, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Runtime.Serialization.StreamingContext context) {
            // The argument order, info then context, must match the target's parameter order,
            // because InvokeMember binds arguments by position.
            object[] Parameters = new object[] {
                    info,
                    context};
            try {
                this.value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, this.value, Parameters);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// The returned invocation list is combined into a single Delegate before it is handed
        /// back.
        /// </summary>
        public System.Delegate GetInvocationList() {
            try {
                object returnItem = this.value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if ((returnItem != null)) {
                    // The invocation list comes back as an array of delegates, which Combine
                    // joins into one delegate.
                    return System.Delegate.Combine((System.Delegate[])(returnItem));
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
        /// Passes args on to the target's DynamicInvoke and returns its result untyped.
        /// </summary>
        public object DynamicInvoke([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object args) {
            // args is placed as the single element of the argument array that InvokeMember
            // expects, so the target receives exactly one argument.
            object[] Parameters = new object[] {
                    args};
            try {
                object returnItem = this.value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, Parameters);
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
        /// Returns the target's Clone result as an untyped object. The wrapper does not rewrap it,
        /// so a caller needing wrapper members must construct a new wrapper around it.
        /// </summary>
        public object Clone() {
            try {
                object returnItem = this.value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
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
        /// Reads the target's Method property. A non-MethodInfo result would fail at the cast, and
        /// null is returned as null.
        /// </summary>
        public System.Reflection.MethodInfo Method {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return ((System.Reflection.MethodInfo)(returnItem));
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
        
        /// <summary>
        /// Reads the target's Target property and returns it untyped, including null.
        /// </summary>
        public object Target {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
    }

    /// <summary>
    /// Has the same member set and forwarding pattern as OCXEvents_GotFocusEventHandler, applied to
    /// whatever object this wrapper is given.
    /// </summary>
    public class OCXEvents_LostFocusEventHandler {
        
        internal object value;
        
        public OCXEvents_LostFocusEventHandler(object value) {
            this.value = value;
        }
        
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        /// <summary>
        /// Calls the target's parameterless Invoke and ignores any result.
        /// </summary>
        public void Invoke() {
            try {
                this.value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Forwards info and context, in that positional order, to the target's GetObjectData.
        /// </summary>
        public void GetObjectData([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Runtime.Serialization.SerializationInfo info, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Runtime.Serialization.StreamingContext context) {
            object[] Parameters = new object[] {
                    info,
                    context};
            try {
                this.value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, this.value, Parameters);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        /// Turns the target's invocation list back into a single delegate rather than returning the
        /// array.
        /// </summary>
        public System.Delegate GetInvocationList() {
            try {
                object returnItem = this.value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if ((returnItem != null)) {
                    // The cast requires a Delegate[] result. For example, an array holding
                    // handlers A and B combines into one multicast delegate that calls A then B.
                    // An empty array combines to null, so a null return can mean either no list or
                    // an empty one.
                    return System.Delegate.Combine((System.Delegate[])(returnItem));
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
        /// Passes args as the sole argument to the target's DynamicInvoke and returns its result
        /// untyped.
        /// </summary>
        public object DynamicInvoke([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object args) {
            object[] Parameters = new object[] {
                    args};
            try {
                object returnItem = this.value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, Parameters);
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
        /// Returns the target's Clone result unwrapped, or null if the target returns null.
        /// </summary>
        public object Clone() {
            try {
                object returnItem = this.value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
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
        /// Returns the target's Method cast to MethodInfo. Any other non-null type raises
        /// InvalidCastException.
        /// </summary>
        public System.Reflection.MethodInfo Method {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((returnItem != null)) {
                        return ((System.Reflection.MethodInfo)(returnItem));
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
        
        /// <summary>
        /// Returns the target's Target property as an untyped object, passing null through.
        /// </summary>
        public object Target {
            get {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
    }
}
