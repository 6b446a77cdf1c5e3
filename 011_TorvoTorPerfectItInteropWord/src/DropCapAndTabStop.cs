/*
 * Wraps untyped objects in two thin wrapper classes and forwards each method call and property
 * read or write to the wrapped object by name through reflection's InvokeMember. Each member
 * follows the same pattern. Values come back from the call boxed and are unboxed or cast to the
 * declared type. Enum values cross the boundary as Int32 in both directions. A returned object
 * that has a matching wrapper here is wrapped in a new instance on every read, and null is passed
 * through. A TargetInvocationException raised by the call is caught and its InnerException is
 * thrown in its place, so callers see the wrapped object's own error rather than the reflection
 * wrapper.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    using System;
    
    
    /// <summary>
    ///DropCap Object
    ///</summary>
    public class DropCap {
        
        /// <summary>
        /// The wrapped object that every member of DropCap dispatches to; its runtime type, found
        /// with GetType, decides which members can be looked up by name.
        /// </summary>
        internal System.Object value;
        
        /// <summary>
        /// Stores the object as given, with no check. If it is null, every later member fails with
        /// a NullReferenceException at value.GetType(), before the try block has any effect.
        /// </summary>
        public DropCap(System.Object value) {
            this.value = value;
        }
        
		/// <summary>
		/// Hands back the same wrapped object unchanged, for code that needs members this wrapper
		/// does not expose.
		/// </summary>
		[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }
        
        /// <summary>
        ///Clear Method
        ///</summary>
        public void Clear() {
            try {
                // Calls a method with no arguments: the null binder selects the default binder,
                // and the null argument array means an empty parameter list.
                value.GetType().InvokeMember("Clear", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                // Rethrows the exception raised inside the invoked member, so callers catch that
                // error rather than TargetInvocationException. Exceptions from the lookup itself,
                // such as MissingMethodException, are not caught here and pass through as they
                // are.
                throw e.InnerException;
            }
        }
        
        /// <summary>
        ///Enable Method
        ///</summary>
        public void Enable() {
            try {
                value.GetType().InvokeMember("Enable", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        ///Application Property
        ///</summary>
        public Application Application {
            get {
                try {
                    System.Object tmp = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // Builds a new Application wrapper around the returned object on each read, so
                    // two reads give two distinct wrapper instances. A null result stays null.
                    if (tmp != null) { return new Application(tmp); } else { return null; }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        ///Creator Property
        ///</summary>
        public System.Int32 Creator {
            get {
                try {
                    // This is an unboxing cast, so the returned object must be a boxed Int32. A
                    // boxed Int16 or Int64 would throw InvalidCastException even though its value
                    // would fit.
                    return (System.Int32 )value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        ///Parent Property
        ///</summary>
        public System.Object Parent {
            get {
                try {
                    System.Object obj = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // Parent is returned raw, without a wrapper, because its type is not fixed
                    // here. Both branches give back exactly what the call returned, including
                    // null.
                    if ((obj != null)) {
                        return obj;
                    } else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        ///Position Property
        ///</summary>
        public TorvoTor.PerfectIt.Interop.Word.WdDropPosition Position {
            get {
                try {
                    // Unboxes to Int32 first, because a boxed integer cannot be unboxed straight
                    // to the enum type, then converts to WdDropPosition. A number with no named
                    // member still comes through as that numeric enum value.
                    return (TorvoTor.PerfectIt.Interop.Word.WdDropPosition )(System.Int32 )value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Inside a setter, `value` is the incoming property value, so the wrapped
                    // object is reached through `this.value`. The enum is converted to a plain
                    // Int32 before it is boxed into the argument array.
                    this.value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {(System.Int32)value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        ///FontName Property
        ///</summary>
        public string FontName {
            get {
                try {
                    System.Object tmp = value.GetType().InvokeMember("FontName", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A non-null result must really be a string; anything else throws
                    // InvalidCastException instead of being converted.
                    if (tmp != null) { return (string)tmp; } else { return null; }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Passes the string as it is, null included, with no validation; any limit on
                    // accepted names is enforced by the wrapped object.
                    this.value.GetType().InvokeMember("FontName", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        ///LinesToDrop Property
        ///</summary>
        public System.Int32 LinesToDrop {
            get {
                try {
                    return (System.Int32 )value.GetType().InvokeMember("LinesToDrop", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The int is boxed into a one-element argument array. Range checks are left
                    // entirely to the wrapped object, whose error is rethrown by the catch below.
                    this.value.GetType().InvokeMember("LinesToDrop", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        ///DistanceFromText Property
        ///</summary>
        public float DistanceFromText {
            get {
                try {
                    // Unboxes to float, so the result must be a boxed Single. A boxed Double, for
                    // example 12.0, would throw InvalidCastException rather than narrow to 12f.
                    return (float )value.GetType().InvokeMember("DistanceFromText", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("DistanceFromText", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
    
    /// <summary>
    ///TabStop Object
    ///</summary>
    public class TabStop {
        
        /// <summary>
        /// The wrapped object that every TabStop member dispatches to, with the same non-null
        /// requirement as in DropCap.
        /// </summary>
        internal System.Object value;
        
        /// <summary>
        /// Like DropCap, this keeps the reference without copying or checking it; one underlying
        /// object may sit behind many TabStop wrappers.
        /// </summary>
        public TabStop(System.Object value) {
            this.value = value;
        }
        
		[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }
        
        /// <summary>
        ///Clear Method
        ///</summary>
        public void Clear() {
            try {
                // Forwards Clear with no arguments; the wrapper itself keeps no state that would
                // need resetting afterwards.
                value.GetType().InvokeMember("Clear", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        
        /// <summary>
        ///Application Property
        ///</summary>
        public Application Application {
            get {
                try {
                    // Each read builds a new Application wrapper; compare the wrapped objects
                    // rather than wrapper references when checking identity.
                    System.Object tmp = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (tmp != null) { return new Application(tmp); } else { return null; }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        ///Creator Property
        ///</summary>
        public System.Int32 Creator {
            get {
                try {
                    return (System.Int32 )value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        ///Parent Property
        ///</summary>
        public System.Object Parent {
            get {
                try {
                    // Parent is handed back unwrapped, so the caller decides what type it is.
                    System.Object obj = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if ((obj != null)) {
                        return obj;
                    } else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        ///Alignment Property
        ///</summary>
        public TorvoTor.PerfectIt.Interop.Word.WdTabAlignment Alignment {
            get {
                try {
                    // Same Int32-then-enum conversion as DropCap.Position; the result must be a
                    // boxed Int32 for the first cast to succeed.
                    return (TorvoTor.PerfectIt.Interop.Word.WdTabAlignment )(System.Int32 )value.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The enum is lowered to Int32 so the wrapped object receives a plain integer
                    // argument.
                    this.value.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {(System.Int32)value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        ///Leader Property
        ///</summary>
        public TorvoTor.PerfectIt.Interop.Word.WdTabLeader Leader {
            get {
                try {
                    // Leader uses the same two-step conversion: the boxed result is unboxed to
                    // Int32, then cast to WdTabLeader.
                    return (TorvoTor.PerfectIt.Interop.Word.WdTabLeader )(System.Int32 )value.GetType().InvokeMember("Leader", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // Writes the leader as its underlying integer, boxed into a one-element
                    // argument array.
                    this.value.GetType().InvokeMember("Leader", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {(System.Int32)value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        ///Position Property
        ///</summary>
        public float Position {
            get {
                try {
                    // Unlike DropCap.Position, this Position is a float read with an unboxing
                    // cast, so the wrapped object must return a boxed Single.
                    return (float )value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
            set {
                try {
                    // The float is boxed as given; any unit conversion or range check happens in
                    // the wrapped object.
                    this.value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        ///CustomTab Property
        ///</summary>
        public System.Boolean CustomTab {
            get {
                try {
                    // Read-only, since no setter is declared; the result must be a boxed Boolean
                    // or the cast throws.
                    return (System.Boolean )value.GetType().InvokeMember("CustomTab", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        ///Next Property
        ///</summary>
        public TorvoTor.PerfectIt.Interop.Word.TabStop Next {
            get {
                try {
                    // Wraps the returned neighbour in a new TabStop and maps null to null. That
                    // null is what ends a walk such as `for (var t = first; t != null; t =
                    // t.Next)`. Each step allocates a fresh wrapper.
                    System.Object tmp = value.GetType().InvokeMember("Next", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (tmp != null) { return new TorvoTor.PerfectIt.Interop.Word.TabStop(tmp); } else { return null; }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        
        /// <summary>
        ///Previous Property
        ///</summary>
        public TorvoTor.PerfectIt.Interop.Word.TabStop Previous {
            get {
                try {
                    // Mirrors Next in the other direction. Starting from t, t.Next.Previous gives
                    // a different wrapper instance from t even when both wrap the same underlying
                    // object.
                    System.Object tmp = value.GetType().InvokeMember("Previous", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (tmp != null) { return new TorvoTor.PerfectIt.Interop.Word.TabStop(tmp); } else { return null; }
                }
                catch (System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
