/*
 * Wraps late-bound delegate objects for seven document events behind typed classes: XML node
 * insert and delete, and content control add, delete, enter, exit and before-store-update. Each
 * class keeps the raw object in its `value` field and forwards every call through
 * Type.InvokeMember by member name, so nothing binds to the underlying delegate type at compile
 * time. Arguments that are themselves wrappers are unwrapped to their own `value` first.
 * Reflection's TargetInvocationException is unwrapped so that callers get the exception the target
 * raised. The two handlers with ref parameters copy back the value the target left in the argument
 * array once the call returns.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TorvoTor.PerfectIt.Interop.Word {
    /// <summary>
    /// Typed front for the after-insert XML event handler; every member below forwards by name to
    /// the object given to the constructor.
    /// </summary>
    public class DocumentEvents2_XMLAfterInsertEventHandler {
        /// <summary>
        /// Raw delegate object that every member acts on; it is internal, so code elsewhere in the
        /// assembly can reach it, just as Invoke here reads XMLNode.value.
        /// </summary>
        internal object value;
        /// <summary>
        /// Stores the object as given, with no null check; with null, each member that calls
        /// this.value.GetType() throws NullReferenceException instead of reaching a target.
        /// </summary>
        public DocumentEvents2_XMLAfterInsertEventHandler(object value) {
            this.value = value;
        }
        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            // Returns the stored object itself, not a wrapper, so callers can reach members this
            // class does not forward.
            get {
                return this.value;
            }
        }
        /// <param name="NewXMLNode">In instance of <see href="datatype_XMLNode.htm">XMLNode</see></param>
        /// <param name="InUndoRedo">In Object instance of type &lt;see cref="bool"/&gt;</param>
        public void Invoke([In, MarshalAs(UnmanagedType.Struct)] global::TorvoTor.PerfectIt.Interop.Word.XMLNode NewXMLNode, [In, MarshalAs(UnmanagedType.Struct)] bool InUndoRedo) {
            // Arguments go in a positional array whose order must match the target Invoke's
            // parameter list, because InvokeMember binds by position, not by name.
            object[] paramsArray = new object[2];
            // Passes the node's raw object rather than its wrapper so the target receives its own
            // type; a null NewXMLNode throws NullReferenceException here, before any call is made.
            paramsArray[0] = NewXMLNode.value;
            // The bool is boxed into the object array and binds to the target's bool parameter.
            paramsArray[1] = InUndoRedo;
            try {
                // The member is looked up at run time on the stored object's actual type with the
                // default binder; if no Invoke accepts these arguments, InvokeMember throws
                // MissingMethodException, which this catch does not intercept.
                this.value.GetType().InvokeMember("Invoke", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            } catch (TargetInvocationException e) {
                // Reflection wraps any exception thrown inside the target in
                // TargetInvocationException; rethrowing the inner one lets callers catch the
                // handler's own exception type directly.
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Forwards serialization data collection to the target, passing info and context unchanged
        /// and in that order.
        /// </summary>
        public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context) {
            object[] paramsArray = new object[2];
            paramsArray[0] = info;
            paramsArray[1] = context;
            try {
                this.value.GetType().InvokeMember("GetObjectData", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Declared to return a single Delegate even though the target's GetInvocationList yields
        /// an array, so the list is folded back into one value.
        /// </summary>
        public System.Delegate GetInvocationList() {
            try {
                object obj = this.value.GetType().InvokeMember("GetInvocationList", BindingFlags.InvokeMethod, null, this.value, null);
                // A Delegate[] result is merged by Delegate.Combine into one multicast delegate:
                // for example, entries A and B give a delegate that calls A and then B. An empty
                // array combines to null, and a non-array result is cast straight to Delegate.
                return obj != null ? (obj is System.Delegate[] ? System.Delegate.Combine((System.Delegate[])obj) : (System.Delegate)obj) : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// args is passed as the one and only element of the argument array; whatever the target
        /// returns, null included, is handed back untyped.
        /// </summary>
        public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args) {
            object[] paramsArray = new object[1];
            paramsArray[0] = args;
            try {
                object obj = this.value.GetType().InvokeMember("DynamicInvoke", BindingFlags.InvokeMethod, null, this.value, paramsArray);
                return obj != null ? obj : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// The clone comes back as the target's raw object, not as a new instance of this wrapper
        /// class, so callers must wrap it again if they need typed access.
        /// </summary>
        public object Clone() {
            try {
                object obj = this.value.GetType().InvokeMember("Clone", BindingFlags.InvokeMethod, null, this.value, null);
                return obj != null ? obj : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Reads the target's Method property by name; a null result stays null, and a value that
        /// is not a MethodInfo makes the cast throw InvalidCastException.
        /// </summary>
        public System.Reflection.MethodInfo Method {
            get {
                try {
                    object obj = this.value.GetType().InvokeMember("Method", BindingFlags.GetProperty, null, this.value, null);
                    return obj != null ? (System.Reflection.MethodInfo)obj : null;
                } catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Reads Target by name and passes the result through untouched; a null from the target
        /// reaches the caller as null.
        /// </summary>
        public object Target {
            get {
                try {
                    object obj = this.value.GetType().InvokeMember("Target", BindingFlags.GetProperty, null, this.value, null);
                    return obj != null ? obj : null;
                } catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Typed front for the before-delete XML event handler; unlike the insert handler, its Invoke
    /// also carries the range being deleted.
    /// </summary>
    public class DocumentEvents2_XMLBeforeDeleteEventHandler {
        internal object value;
        public DocumentEvents2_XMLBeforeDeleteEventHandler(object value) {
            this.value = value;
        }
        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        /// <param name="OldXMLNode">In instance of <see href="datatype_XMLNode.htm">XMLNode</see></param>
        /// <param name="InUndoRedo">In Object instance of type &lt;see cref="bool"/&gt;</param>
        public void Invoke([In, MarshalAs(UnmanagedType.Struct)] global::TorvoTor.PerfectIt.Interop.Word.Range DeletedRange, [In, MarshalAs(UnmanagedType.Struct)] global::TorvoTor.PerfectIt.Interop.Word.XMLNode OldXMLNode, [In, MarshalAs(UnmanagedType.Struct)] bool InUndoRedo) {
            // Three slots hold the range, the old node and the undo flag, in the order the
            // target's Invoke declares them.
            object[] paramsArray = new object[3];
            // Both wrapper arguments are unwrapped to their raw objects; a null DeletedRange or
            // OldXMLNode fails here with NullReferenceException before the target is called.
            paramsArray[0] = DeletedRange.value;
            paramsArray[1] = OldXMLNode.value;
            paramsArray[2] = InUndoRedo;
            try {
                // Resolved by name on the stored object's runtime type, exactly as in the other
                // Invoke wrappers, so a signature mismatch only shows up at call time.
                this.value.GetType().InvokeMember("Invoke", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            } catch (TargetInvocationException e) {
                // Unwraps the reflection wrapper so the target's own exception reaches the caller.
                throw e.InnerException;
            }
        }
        public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context) {
            object[] paramsArray = new object[2];
            paramsArray[0] = info;
            paramsArray[1] = context;
            try {
                this.value.GetType().InvokeMember("GetObjectData", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public System.Delegate GetInvocationList() {
            try {
                object obj = this.value.GetType().InvokeMember("GetInvocationList", BindingFlags.InvokeMethod, null, this.value, null);
                // Same folding as the other handlers: an array of delegates becomes one combined
                // delegate, an empty array becomes null, and a single delegate is cast directly.
                return obj != null ? (obj is System.Delegate[] ? System.Delegate.Combine((System.Delegate[])obj) : (System.Delegate)obj) : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args) {
            object[] paramsArray = new object[1];
            paramsArray[0] = args;
            try {
                object obj = this.value.GetType().InvokeMember("DynamicInvoke", BindingFlags.InvokeMethod, null, this.value, paramsArray);
                return obj != null ? obj : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public object Clone() {
            try {
                // Returns the raw clone; wrap it in a new handler object if typed calls are
                // needed.
                object obj = this.value.GetType().InvokeMember("Clone", BindingFlags.InvokeMethod, null, this.value, null);
                return obj != null ? obj : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public System.Reflection.MethodInfo Method {
            get {
                try {
                    // The cast to MethodInfo is the only type check; a null result is passed
                    // through.
                    object obj = this.value.GetType().InvokeMember("Method", BindingFlags.GetProperty, null, this.value, null);
                    return obj != null ? (System.Reflection.MethodInfo)obj : null;
                } catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        public object Target {
            get {
                try {
                    object obj = this.value.GetType().InvokeMember("Target", BindingFlags.GetProperty, null, this.value, null);
                    return obj != null ? obj : null;
                } catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Typed front for the handler raised after a content control is added; Invoke passes the new
    /// control and the undo flag.
    /// </summary>
    public class DocumentEvents2_ContentControlAfterAddEventHandler {
        internal object value;
        public DocumentEvents2_ContentControlAfterAddEventHandler(object value) {
            this.value = value;
        }
        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        /// <param name="NewContentControl">In instance of <see href="datatype_ContentControl.htm">ContentControl</see></param>
        /// <param name="InUndoRedo">In Object instance of type &lt;see cref="bool"/&gt;</param>
        public void Invoke([In, MarshalAs(UnmanagedType.Struct)] global::TorvoTor.PerfectIt.Interop.Word.ContentControl NewContentControl, [In, MarshalAs(UnmanagedType.Struct)] bool InUndoRedo) {
            object[] paramsArray = new object[2];
            // Unwraps the control so the target gets its raw object; a null NewContentControl
            // throws here.
            paramsArray[0] = NewContentControl.value;
            paramsArray[1] = InUndoRedo;
            try {
                // Late-bound call; a wrong count or type of arguments surfaces as
                // MissingMethodException rather than as a compile error.
                this.value.GetType().InvokeMember("Invoke", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context) {
            object[] paramsArray = new object[2];
            paramsArray[0] = info;
            paramsArray[1] = context;
            try {
                this.value.GetType().InvokeMember("GetObjectData", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public System.Delegate GetInvocationList() {
            try {
                object obj = this.value.GetType().InvokeMember("GetInvocationList", BindingFlags.InvokeMethod, null, this.value, null);
                // Folds the returned invocation list into one delegate, or null when there is
                // nothing to combine.
                return obj != null ? (obj is System.Delegate[] ? System.Delegate.Combine((System.Delegate[])obj) : (System.Delegate)obj) : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args) {
            object[] paramsArray = new object[1];
            paramsArray[0] = args;
            try {
                object obj = this.value.GetType().InvokeMember("DynamicInvoke", BindingFlags.InvokeMethod, null, this.value, paramsArray);
                return obj != null ? obj : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public object Clone() {
            try {
                object obj = this.value.GetType().InvokeMember("Clone", BindingFlags.InvokeMethod, null, this.value, null);
                return obj != null ? obj : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public System.Reflection.MethodInfo Method {
            get {
                try {
                    object obj = this.value.GetType().InvokeMember("Method", BindingFlags.GetProperty, null, this.value, null);
                    return obj != null ? (System.Reflection.MethodInfo)obj : null;
                } catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        public object Target {
            get {
                try {
                    object obj = this.value.GetType().InvokeMember("Target", BindingFlags.GetProperty, null, this.value, null);
                    return obj != null ? obj : null;
                } catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Typed front for the handler raised before a content control is deleted, taking the old
    /// control and the undo flag.
    /// </summary>
    public class DocumentEvents2_ContentControlBeforeDeleteEventHandler {
        internal object value;
        public DocumentEvents2_ContentControlBeforeDeleteEventHandler(object value) {
            this.value = value;
        }
        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        /// <param name="OldContentControl">In instance of <see href="datatype_ContentControl.htm">ContentControl</see></param>
        /// <param name="InUndoRedo">In Object instance of type &lt;see cref="bool"/&gt;</param>
        public void Invoke([In, MarshalAs(UnmanagedType.Struct)] global::TorvoTor.PerfectIt.Interop.Word.ContentControl OldContentControl, [In, MarshalAs(UnmanagedType.Struct)] bool InUndoRedo) {
            object[] paramsArray = new object[2];
            // The control must be non-null, because its value field is read before the call.
            paramsArray[0] = OldContentControl.value;
            paramsArray[1] = InUndoRedo;
            try {
                // Positional binding: slot 0 is the control and slot 1 the boxed flag.
                this.value.GetType().InvokeMember("Invoke", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context) {
            object[] paramsArray = new object[2];
            paramsArray[0] = info;
            paramsArray[1] = context;
            try {
                this.value.GetType().InvokeMember("GetObjectData", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public System.Delegate GetInvocationList() {
            try {
                object obj = this.value.GetType().InvokeMember("GetInvocationList", BindingFlags.InvokeMethod, null, this.value, null);
                // An array result is combined, a lone delegate is cast, and null stays null.
                return obj != null ? (obj is System.Delegate[] ? System.Delegate.Combine((System.Delegate[])obj) : (System.Delegate)obj) : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args) {
            object[] paramsArray = new object[1];
            paramsArray[0] = args;
            try {
                object obj = this.value.GetType().InvokeMember("DynamicInvoke", BindingFlags.InvokeMethod, null, this.value, paramsArray);
                return obj != null ? obj : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public object Clone() {
            try {
                object obj = this.value.GetType().InvokeMember("Clone", BindingFlags.InvokeMethod, null, this.value, null);
                return obj != null ? obj : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public System.Reflection.MethodInfo Method {
            get {
                try {
                    object obj = this.value.GetType().InvokeMember("Method", BindingFlags.GetProperty, null, this.value, null);
                    return obj != null ? (System.Reflection.MethodInfo)obj : null;
                } catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        public object Target {
            get {
                try {
                    object obj = this.value.GetType().InvokeMember("Target", BindingFlags.GetProperty, null, this.value, null);
                    return obj != null ? obj : null;
                } catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Typed front for the content control exit handler; its Cancel argument travels both ways, so
    /// the target can change the caller's flag.
    /// </summary>
    public class DocumentEvents2_ContentControlOnExitEventHandler {
        internal object value;
        public DocumentEvents2_ContentControlOnExitEventHandler(object value) {
            this.value = value;
        }
        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        /// <param name="ContentControl">In instance of <see href="datatype_ContentControl.htm">ContentControl</see></param>
        /// <param name="Cancel">In/Out Object instance of type &lt;see cref="bool"/&gt;; on return, the value the handler set</param>
        public void Invoke([In, MarshalAs(UnmanagedType.Struct)] global::TorvoTor.PerfectIt.Interop.Word.ContentControl ContentControl, [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool Cancel) {
            object[] paramsArray = new object[2];
            paramsArray[0] = ContentControl.value;
            // Cancel is boxed into the array. After the call, the value the handler writes back
            // into that array slot is copied back to the caller.
            paramsArray[1] = Cancel;
            try {
                this.value.GetType().InvokeMember("Invoke", BindingFlags.InvokeMethod, null, this.value, paramsArray);
                // InvokeMember writes by-ref results back into the same array, so slot 1 is read
                // after the call: passing false and having the handler set true leaves Cancel
                // true. The unboxing cast needs a bool in that slot.
                Cancel = (bool)paramsArray[1];
            } catch (TargetInvocationException e) {
                // Rethrows the target's own exception; Cancel has not been copied back at this
                // point.
                throw e.InnerException;
            }
        }
        public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context) {
            object[] paramsArray = new object[2];
            paramsArray[0] = info;
            paramsArray[1] = context;
            try {
                this.value.GetType().InvokeMember("GetObjectData", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public System.Delegate GetInvocationList() {
            try {
                object obj = this.value.GetType().InvokeMember("GetInvocationList", BindingFlags.InvokeMethod, null, this.value, null);
                // Same delegate folding as the other wrappers: an array becomes a combined
                // delegate, an empty array becomes null.
                return obj != null ? (obj is System.Delegate[] ? System.Delegate.Combine((System.Delegate[])obj) : (System.Delegate)obj) : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args) {
            object[] paramsArray = new object[1];
            paramsArray[0] = args;
            try {
                object obj = this.value.GetType().InvokeMember("DynamicInvoke", BindingFlags.InvokeMethod, null, this.value, paramsArray);
                return obj != null ? obj : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public object Clone() {
            try {
                object obj = this.value.GetType().InvokeMember("Clone", BindingFlags.InvokeMethod, null, this.value, null);
                return obj != null ? obj : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public System.Reflection.MethodInfo Method {
            get {
                try {
                    object obj = this.value.GetType().InvokeMember("Method", BindingFlags.GetProperty, null, this.value, null);
                    return obj != null ? (System.Reflection.MethodInfo)obj : null;
                } catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        public object Target {
            get {
                try {
                    object obj = this.value.GetType().InvokeMember("Target", BindingFlags.GetProperty, null, this.value, null);
                    return obj != null ? obj : null;
                } catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Typed front for the content control enter handler, the only Invoke here that takes a single
    /// argument and no undo flag.
    /// </summary>
    public class DocumentEvents2_ContentControlOnEnterEventHandler {
        internal object value;
        public DocumentEvents2_ContentControlOnEnterEventHandler(object value) {
            this.value = value;
        }
        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        /// <param name="ContentControl">In instance of <see href="datatype_ContentControl.htm">ContentControl</see></param>
        public void Invoke([In, MarshalAs(UnmanagedType.Struct)] global::TorvoTor.PerfectIt.Interop.Word.ContentControl ContentControl) {
            // A one-element array, because the target's Invoke takes just the control.
            object[] paramsArray = new object[1];
            // A null ContentControl throws NullReferenceException here, before the target runs.
            paramsArray[0] = ContentControl.value;
            try {
                this.value.GetType().InvokeMember("Invoke", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context) {
            object[] paramsArray = new object[2];
            paramsArray[0] = info;
            paramsArray[1] = context;
            try {
                this.value.GetType().InvokeMember("GetObjectData", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public System.Delegate GetInvocationList() {
            try {
                object obj = this.value.GetType().InvokeMember("GetInvocationList", BindingFlags.InvokeMethod, null, this.value, null);
                // Combines an array result into one delegate; a single delegate is cast, and null
                // passes through.
                return obj != null ? (obj is System.Delegate[] ? System.Delegate.Combine((System.Delegate[])obj) : (System.Delegate)obj) : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args) {
            object[] paramsArray = new object[1];
            paramsArray[0] = args;
            try {
                object obj = this.value.GetType().InvokeMember("DynamicInvoke", BindingFlags.InvokeMethod, null, this.value, paramsArray);
                return obj != null ? obj : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public object Clone() {
            try {
                object obj = this.value.GetType().InvokeMember("Clone", BindingFlags.InvokeMethod, null, this.value, null);
                return obj != null ? obj : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public System.Reflection.MethodInfo Method {
            get {
                try {
                    object obj = this.value.GetType().InvokeMember("Method", BindingFlags.GetProperty, null, this.value, null);
                    return obj != null ? (System.Reflection.MethodInfo)obj : null;
                } catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        public object Target {
            get {
                try {
                    object obj = this.value.GetType().InvokeMember("Target", BindingFlags.GetProperty, null, this.value, null);
                    return obj != null ? obj : null;
                } catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Typed front for the handler raised before a content control's store update; Content is by
    /// reference, so the target can replace the text the caller holds.
    /// </summary>
    public class DocumentEvents2_ContentControlBeforeStoreUpdateEventHandler {
        internal object value;
        public DocumentEvents2_ContentControlBeforeStoreUpdateEventHandler(object value) {
            this.value = value;
        }
        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        /// <param name="ContentControl">In instance of <see href="datatype_ContentControl.htm">ContentControl</see></param>
        /// <param name="Content">In String; on return, the value the handler set</param>
        public void Invoke([In, MarshalAs(UnmanagedType.Struct)] global::TorvoTor.PerfectIt.Interop.Word.ContentControl ContentControl, [In, Out, MarshalAs(UnmanagedType.Struct)] ref string Content) {
            object[] paramsArray = new object[2];
            paramsArray[0] = ContentControl.value;
            // The string goes in as a plain reference, and null is accepted into the slot.
            paramsArray[1] = Content;
            try {
                this.value.GetType().InvokeMember("Invoke", BindingFlags.InvokeMethod, null, this.value, paramsArray);
                // Copied back from the array after the call, so a string the handler substitutes
                // replaces the caller's. A null left in the slot yields null rather than an error,
                // and nothing is copied if the target throws.
                Content = (string)paramsArray[1];
            } catch (TargetInvocationException e) {
                // On failure, Content keeps the caller's original string because this catch runs
                // before any copy-back.
                throw e.InnerException;
            }
        }
        public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context) {
            object[] paramsArray = new object[2];
            paramsArray[0] = info;
            paramsArray[1] = context;
            try {
                this.value.GetType().InvokeMember("GetObjectData", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public System.Delegate GetInvocationList() {
            try {
                object obj = this.value.GetType().InvokeMember("GetInvocationList", BindingFlags.InvokeMethod, null, this.value, null);
                // Folds the invocation list into one delegate in its original order; an empty list
                // gives null.
                return obj != null ? (obj is System.Delegate[] ? System.Delegate.Combine((System.Delegate[])obj) : (System.Delegate)obj) : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args) {
            object[] paramsArray = new object[1];
            paramsArray[0] = args;
            try {
                object obj = this.value.GetType().InvokeMember("DynamicInvoke", BindingFlags.InvokeMethod, null, this.value, paramsArray);
                return obj != null ? obj : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public object Clone() {
            try {
                object obj = this.value.GetType().InvokeMember("Clone", BindingFlags.InvokeMethod, null, this.value, null);
                // Returns the raw clone; it is not wrapped in this class.
                return obj != null ? obj : null;
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public System.Reflection.MethodInfo Method {
            get {
                try {
                    object obj = this.value.GetType().InvokeMember("Method", BindingFlags.GetProperty, null, this.value, null);
                    // The MethodInfo cast is unchecked beyond the cast itself; a null result
                    // passes through.
                    return obj != null ? (System.Reflection.MethodInfo)obj : null;
                } catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        public object Target {
            get {
                try {
                    object obj = this.value.GetType().InvokeMember("Target", BindingFlags.GetProperty, null, this.value, null);
                    // Target is read by name and returned as is, null included.
                    return obj != null ? obj : null;
                } catch (TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
