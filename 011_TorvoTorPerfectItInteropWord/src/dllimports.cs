using System;

#pragma warning disable CS0436 // Type conflicts with imported type

namespace TorvoTor.PerfectIt.Interop.Word {

/// <summary>
/// Forwards the window-activate handler's Invoke, which takes a document and a window, to the
/// wrapped object. It also forwards the delegate-style members GetObjectData, GetInvocationList,
/// DynamicInvoke, Clone, Method and Target. Every handler class below repeats this member set and
/// differs only in Invoke's parameters.
/// </summary>
public class ApplicationEvents2_WindowActivateEventHandler
{
    /// <summary>
    /// The object every member calls into. Being internal, it can be read elsewhere in the
    /// assembly, which is how the Invoke methods in this file unwrap Doc, Wn and Sel. Nothing
    /// checks it for null, so a null here first surfaces as NullReferenceException from
    /// value.GetType() in whichever member is called.
    /// </summary>
    internal object value;
    /// <summary>
    /// Stores the object without checking its type. Whether it really has the forwarded members is
    /// only found out on each call, when InvokeMember resolves them by name and throws at that
    /// call, not here.
    /// </summary>
    public ApplicationEvents2_WindowActivateEventHandler(object value) => this.value = value;
    /// <summary>
    /// VSTOObject hands back the wrapped object itself, so callers can reach members that no
    /// wrapper forwards. The Obsolete attribute turns each use into a compiler warning, not an
    /// error.
    /// </summary>
    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject => value;

    /// <summary>
    /// Unwraps the document and window wrappers to their value fields, so the target receives the
    /// underlying objects, not these wrapper classes. A null Doc or Wn fails with
    /// NullReferenceException while the array is built, before the target is reached. The In and
    /// MarshalAs attributes only describe marshalling and do not change what the body does.
    /// </summary>
    public void Invoke([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] Document Doc, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] Window Wn)
    {
        object[] d_ = new object[] { Doc.value, Wn.value };
        // InvokeMember resolves Invoke by name on the runtime type of value, not through any
        // declared interface. A failure inside the target arrives wrapped in
        // TargetInvocationException, and the catch rethrows the inner exception so the caller sees
        // the target's own exception type.
        try { value.GetType().InvokeMember("Invoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_); }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    /// <summary>
    /// Passes info and context through unchanged and returns nothing. Because SerializationInfo is
    /// a reference type, anything the target adds to info is visible to the caller afterwards.
    /// </summary>
    public void GetObjectData([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.SerializationInfo info, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.StreamingContext context)
    {
        object[] d_ = new object[] { info, context };
        try { value.GetType().InvokeMember("GetObjectData", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_); }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    /// <summary>
    /// Turns the target's Delegate[] back into one Delegate with Delegate.Combine, so the caller
    /// gets a single multicast delegate, not an array. For example, a list of A, B, C yields one
    /// delegate whose own invocation list is A, B, C in that order. An empty array gives null, as
    /// does a null result from the target.
    /// </summary>
    public global::System.Delegate GetInvocationList()
    {
        try
        {
            var ret_val = value.GetType().InvokeMember("GetInvocationList", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            // The cast expects exactly a Delegate[]. Any other result throws InvalidCastException,
            // which is not a TargetInvocationException, so the catch below passes it on untouched.
            if (ret_val != null) return global::System.Delegate.Combine((global::System.Delegate[])ret_val);
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    /// <summary>
    /// Puts args in as the one element of the argument array, so the target's DynamicInvoke is
    /// matched against a single argument. Whatever the target returns, null included, reaches the
    /// caller as it is.
    /// </summary>
    public object DynamicInvoke([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object args)
    {
        object[] d_ = new object[] { args };
        try
        {
            var ret_val = value.GetType().InvokeMember("DynamicInvoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    /// <summary>
    /// Returns whatever the target's Clone produces, typed only as object. The result is not
    /// wrapped in a new instance of this class, so the caller gets the raw clone.
    /// </summary>
    public object Clone()
    {
        try
        {
            var ret_val = value.GetType().InvokeMember("Clone", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    /// <summary>
    /// Reads the target's Method property and casts it to MethodInfo. Null passes through without a
    /// cast, and a non-null value of another type throws InvalidCastException.
    /// </summary>
    public global::System.Reflection.MethodInfo Method
    {
        get
        {
            try
            {
                var ret_val = value.GetType().InvokeMember("Method", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return (global::System.Reflection.MethodInfo)ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
    /// <summary>
    /// Reads the target's Target property. If value is a delegate bound to a static method, this is
    /// null, and the null is returned as is.
    /// </summary>
    public object Target
    {
        get
        {
            try
            {
                var ret_val = value.GetType().InvokeMember("Target", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
}
/// <summary>
/// Forwards the window-deactivate handler in the same way as the window-activate wrapper above. Its
/// Invoke again takes a document and a window and unwraps both before the call.
/// </summary>
public class ApplicationEvents2_WindowDeactivateEventHandler
{
    /// <summary>
    /// Set by the constructor. Nothing else in this class assigns it, so every member of one
    /// instance talks to the same object.
    /// </summary>
    internal object value;
    public ApplicationEvents2_WindowDeactivateEventHandler(object value) => this.value = value;
    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject => value;

    public void Invoke([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] Document Doc, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] Window Wn)
    {
        // The target's Invoke is matched by position, so Doc.value must come first and Wn.value
        // second in this array.
        object[] d_ = new object[] { Doc.value, Wn.value };
        // Exceptions other than TargetInvocationException propagate without the catch changing
        // them. An example is a lookup failure when value has no Invoke that fits two arguments.
        try { value.GetType().InvokeMember("Invoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_); }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public void GetObjectData([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.SerializationInfo info, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.StreamingContext context)
    {
        object[] d_ = new object[] { info, context };
        try { value.GetType().InvokeMember("GetObjectData", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_); }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    /// <summary>
    /// If the target's GetInvocationList itself throws, control goes straight to the catch and
    /// Combine never runs.
    /// </summary>
    public global::System.Delegate GetInvocationList()
    {
        try
        {
            var ret_val = value.GetType().InvokeMember("GetInvocationList", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            // Combine skips null entries, so an array such as A, null, B gives a delegate that
            // runs A and then B. Entries of different delegate types make Combine throw
            // ArgumentException instead.
            if (ret_val != null) return global::System.Delegate.Combine((global::System.Delegate[])ret_val);
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public object DynamicInvoke([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object args)
    {
        object[] d_ = new object[] { args };
        try
        {
            // A null result and a non-null one both reach the caller unchanged; the check does not
            // turn null into anything else.
            var ret_val = value.GetType().InvokeMember("DynamicInvoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public object Clone()
    {
        try
        {
            // The class stores no resolved member, so each call to Clone repeats the name lookup
            // through InvokeMember.
            var ret_val = value.GetType().InvokeMember("Clone", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public global::System.Reflection.MethodInfo Method
    {
        get
        {
            try
            {
                // BindingFlags.GetProperty makes InvokeMember call the getter of a property named
                // Method, not a method of that name.
                var ret_val = value.GetType().InvokeMember("Method", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return (global::System.Reflection.MethodInfo)ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
    public object Target
    {
        get
        {
            try
            {
                // Target is read fresh on every access. No value is cached in this wrapper, so
                // later changes to the target show up on the next read.
                var ret_val = value.GetType().InvokeMember("Target", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
}
/// <summary>
/// Forwards the selection-change handler. Unlike the two window wrappers, its Invoke takes only a
/// Selection and passes its value as the sole argument.
/// </summary>
public class ApplicationEvents2_WindowSelectionChangeEventHandler
{
    internal object value;
    public ApplicationEvents2_WindowSelectionChangeEventHandler(object value) => this.value = value;
    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject => value;

    public void Invoke([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] Selection Sel)
    {
        // With a one-element array, the target's Invoke is matched against exactly one parameter.
        // A target method expecting more or fewer arguments fails the lookup.
        object[] d_ = new object[] { Sel.value };
        try { value.GetType().InvokeMember("Invoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_); }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public void GetObjectData([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.SerializationInfo info, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.StreamingContext context)
    {
        // StreamingContext is a struct, so placing it in the object array boxes a copy. The target
        // works on that copy, not on the caller's variable.
        object[] d_ = new object[] { info, context };
        try { value.GetType().InvokeMember("GetObjectData", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_); }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public global::System.Delegate GetInvocationList()
    {
        try
        {
            // The target's list comes back as a plain object, and the next line casts it before
            // merging it into one delegate.
            var ret_val = value.GetType().InvokeMember("GetInvocationList", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            if (ret_val != null) return global::System.Delegate.Combine((global::System.Delegate[])ret_val);
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public object DynamicInvoke([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object args)
    {
        object[] d_ = new object[] { args };
        try
        {
            // Any exception from the target's DynamicInvoke, including one thrown by the method it
            // calls in turn, leaves through the catch as the inner exception.
            var ret_val = value.GetType().InvokeMember("DynamicInvoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public object Clone()
    {
        try
        {
            // Clone takes no arguments, so null is passed as the argument array, and InvokeMember
            // looks for a parameterless Clone.
            var ret_val = value.GetType().InvokeMember("Clone", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public global::System.Reflection.MethodInfo Method
    {
        get
        {
            try
            {
                // The property value is only cast when it is not null, so a target whose Method is
                // null returns null here without an exception.
                var ret_val = value.GetType().InvokeMember("Method", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return (global::System.Reflection.MethodInfo)ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
    public object Target
    {
        get
        {
            try
            {
                // A null Target is a normal result here and is returned as is, not treated as an
                // error.
                var ret_val = value.GetType().InvokeMember("Target", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
}
/// <summary>
/// Forwards the right-click handler. Its Invoke carries a selection plus a Cancel flag passed by
/// reference, which the target may change and which is copied back to the caller.
/// </summary>
public class ApplicationEvents2_WindowBeforeRightClickEventHandler
{
    internal object value;
    public ApplicationEvents2_WindowBeforeRightClickEventHandler(object value) => this.value = value;
    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject => value;

    public void Invoke([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] Selection Sel, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref bool Cancel)
    {
        // Only Sel is unwrapped. Cancel is a plain bool, boxed into d_ and read back from it after
        // the handler. A null Sel throws NullReferenceException before the handler runs.
        object[] d_ = new object[] { Sel.value, Cancel };
        // InvokeMember writes by-reference results back into d_, so Cancel must be copied from
        // d_[1] only after the call returns. If the target throws, that copy is skipped and Cancel
        // keeps the caller's value. Example: Cancel goes in false, the handler sets it true, d_[1]
        // then holds true, and Cancel returns as true.
        try { value.GetType().InvokeMember("Invoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_); Cancel = (bool)d_[1]; }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public void GetObjectData([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.SerializationInfo info, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.StreamingContext context)
    {
        object[] d_ = new object[] { info, context };
        // Same pass-through as the other wrappers: info and context go in positionally and nothing
        // comes back except through info.
        try { value.GetType().InvokeMember("GetObjectData", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_); }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public global::System.Delegate GetInvocationList()
    {
        try
        {
            var ret_val = value.GetType().InvokeMember("GetInvocationList", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            // Only a non-null array is combined. A null from the target skips Combine and returns
            // null directly.
            if (ret_val != null) return global::System.Delegate.Combine((global::System.Delegate[])ret_val);
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public object DynamicInvoke([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object args)
    {
        object[] d_ = new object[] { args };
        try
        {
            // The argument array always has exactly one slot, even when args is null, so the
            // target is still matched against a single argument.
            var ret_val = value.GetType().InvokeMember("DynamicInvoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public object Clone()
    {
        try
        {
            // The clone is returned as an object of the target's own type, not wrapped in
            // ApplicationEvents2_WindowBeforeRightClickEventHandler.
            var ret_val = value.GetType().InvokeMember("Clone", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public global::System.Reflection.MethodInfo Method
    {
        get
        {
            try
            {
                // The cast runs only for a non-null result, so the two outcomes are a MethodInfo
                // or null, and anything else throws InvalidCastException.
                var ret_val = value.GetType().InvokeMember("Method", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return (global::System.Reflection.MethodInfo)ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
    public object Target
    {
        get
        {
            try
            {
                // The getter is resolved by name on the runtime type of value each time this
                // property is read.
                var ret_val = value.GetType().InvokeMember("Target", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
}
/// <summary>
/// Forwards the double-click handler, built the same way as the right-click wrapper: one selection
/// in, plus a by-reference Cancel copied back after the call.
/// </summary>
public class ApplicationEvents2_WindowBeforeDoubleClickEventHandler
{
    internal object value;
    public ApplicationEvents2_WindowBeforeDoubleClickEventHandler(object value) => this.value = value;
    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject => value;

    public void Invoke([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] Selection Sel, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref bool Cancel)
    {
        // Only Sel is unwrapped, as in the right-click wrapper. Cancel is boxed as a plain bool and
        // read back after the handler, and a null Sel throws before the handler runs.
        object[] d_ = new object[] { Sel.value, Cancel };
        // The (bool) cast unboxes d_[1]. It holds a bool as long as the target's parameter is a
        // bool; anything else would throw InvalidCastException. The copy back runs only when the
        // target returned normally.
        try { value.GetType().InvokeMember("Invoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_); Cancel = (bool)d_[1]; }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public void GetObjectData([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.SerializationInfo info, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.StreamingContext context)
    {
        object[] d_ = new object[] { info, context };
        // The catch only handles exceptions raised inside the target. A missing GetObjectData on
        // value throws from InvokeMember directly and passes through unchanged.
        try { value.GetType().InvokeMember("GetObjectData", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_); }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public global::System.Delegate GetInvocationList()
    {
        try
        {
            var ret_val = value.GetType().InvokeMember("GetInvocationList", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            // Example: if the target reports a single handler, Combine of a one-element array
            // returns that handler itself.
            if (ret_val != null) return global::System.Delegate.Combine((global::System.Delegate[])ret_val);
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public object DynamicInvoke([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object args)
    {
        object[] d_ = new object[] { args };
        try
        {
            // The target's return value is passed back exactly, with no unwrapping or conversion.
            var ret_val = value.GetType().InvokeMember("DynamicInvoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public object Clone()
    {
        try
        {
            var ret_val = value.GetType().InvokeMember("Clone", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public global::System.Reflection.MethodInfo Method
    {
        get
        {
            try
            {
                // Read-only: the property has no setter, so the target's Method cannot be changed
                // through this wrapper.
                var ret_val = value.GetType().InvokeMember("Method", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return (global::System.Reflection.MethodInfo)ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
    public object Target
    {
        get
        {
            try
            {
                // Every access goes through reflection, so reading Target in a loop repeats the
                // name lookup on each pass.
                var ret_val = value.GetType().InvokeMember("Target", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
}
/// <summary>
/// Holds only the wrapped object and exposes it through VSTOObject. Unlike the handler classes, it
/// forwards no calls, so any use of the target goes through value or VSTOObject.
/// </summary>
public class ApplicationEvents3_Event
{
    /// <summary>
    /// The only state of this class. It is not used by any forwarding member because the class
    /// declares none.
    /// </summary>
    internal object value;
    public ApplicationEvents3_Event(object value) => this.value = value;
    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject => value;
}
/// <summary>
/// Forwards a startup handler whose Invoke takes no arguments, along with the same delegate-style
/// members as the classes above.
/// </summary>
public class ApplicationEvents3_StartupEventHandler
{
    internal object value;
    public ApplicationEvents3_StartupEventHandler(object value) => this.value = value;
    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject => value;

    public void Invoke()
    {
        // Passing null as the argument array makes InvokeMember look for an Invoke with no
        // parameters. A target Invoke that takes arguments fails the lookup.
        try { value.GetType().InvokeMember("Invoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null); }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public void GetObjectData([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.SerializationInfo info, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.StreamingContext context)
    {
        object[] d_ = new object[] { info, context };
        // info and context are handed over positionally. A target GetObjectData with a different
        // parameter order or types fails the lookup here.
        try { value.GetType().InvokeMember("GetObjectData", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_); }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public global::System.Delegate GetInvocationList()
    {
        try
        {
            var ret_val = value.GetType().InvokeMember("GetInvocationList", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            // The Delegate[] returned by the target is merged into one multicast delegate before
            // it is returned.
            if (ret_val != null) return global::System.Delegate.Combine((global::System.Delegate[])ret_val);
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public object DynamicInvoke([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object args)
    {
        object[] d_ = new object[] { args };
        try
        {
            // Because the array always holds exactly one element, the target's DynamicInvoke is
            // matched against a single argument, whatever args contains.
            var ret_val = value.GetType().InvokeMember("DynamicInvoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public object Clone()
    {
        try
        {
            var ret_val = value.GetType().InvokeMember("Clone", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public global::System.Reflection.MethodInfo Method
    {
        get
        {
            try
            {
                // GetProperty reads the Method property of the wrapped object, not of this wrapper
                // class.
                var ret_val = value.GetType().InvokeMember("Method", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return (global::System.Reflection.MethodInfo)ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
    public object Target
    {
        get
        {
            try
            {
                var ret_val = value.GetType().InvokeMember("Target", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
}
/// <summary>
/// Forwards a quit handler. Like the startup wrapper, its Invoke takes no arguments, so only the
/// delegate-style members carry data.
/// </summary>
public class ApplicationEvents3_QuitEventHandler
{
    internal object value;
    public ApplicationEvents3_QuitEventHandler(object value) => this.value = value;
    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject => value;

    public void Invoke()
    {
        // No arguments are passed. Any exception the target throws while running comes out as its
        // inner exception.
        try { value.GetType().InvokeMember("Invoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null); }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public void GetObjectData([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.SerializationInfo info, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.StreamingContext context)
    {
        object[] d_ = new object[] { info, context };
        try { value.GetType().InvokeMember("GetObjectData", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_); }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public global::System.Delegate GetInvocationList()
    {
        try
        {
            var ret_val = value.GetType().InvokeMember("GetInvocationList", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            // Delegates of mixed types in the returned array make Combine throw ArgumentException,
            // which this catch does not handle.
            if (ret_val != null) return global::System.Delegate.Combine((global::System.Delegate[])ret_val);
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public object DynamicInvoke([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object args)
    {
        object[] d_ = new object[] { args };
        try
        {
            // DynamicInvoke is forwarded to the target's own DynamicInvoke with args as its single
            // argument.
            var ret_val = value.GetType().InvokeMember("DynamicInvoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public object Clone()
    {
        try
        {
            // Reflection looks up Clone on the runtime type of value, so the target type decides
            // what kind of copy is made.
            var ret_val = value.GetType().InvokeMember("Clone", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public global::System.Reflection.MethodInfo Method
    {
        get
        {
            try
            {
                // A non-MethodInfo value from the target fails the cast below with
                // InvalidCastException, outside what the catch handles.
                var ret_val = value.GetType().InvokeMember("Method", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return (global::System.Reflection.MethodInfo)ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
    public object Target
    {
        get
        {
            try
            {
                // The Target property of the wrapped object is returned, null included.
                var ret_val = value.GetType().InvokeMember("Target", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
}
/// <summary>
/// Forwards a document-change handler with a parameterless Invoke, following the same pattern as
/// the startup and quit wrappers.
/// </summary>
public class ApplicationEvents3_DocumentChangeEventHandler{
    internal object value;
    public ApplicationEvents3_DocumentChangeEventHandler(object value) => this.value = value;
    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject => value;

    public void Invoke()
    {
        // Nothing is unwrapped or copied back, because no arguments are passed.
        try { value.GetType().InvokeMember("Invoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null); }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public void GetObjectData([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.SerializationInfo info, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.StreamingContext context)
    {
        object[] d_ = new object[] { info, context };
        // GetObjectData is forwarded as is; the target decides what, if anything, it writes into
        // info.
        try { value.GetType().InvokeMember("GetObjectData", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_); }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public global::System.Delegate GetInvocationList()
    {
        try
        {
            var ret_val = value.GetType().InvokeMember("GetInvocationList", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            // If the target's array is empty, Combine returns null, so an empty list and a null
            // list both give null here.
            if (ret_val != null) return global::System.Delegate.Combine((global::System.Delegate[])ret_val);
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public object DynamicInvoke([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object args)
    {
        object[] d_ = new object[] { args };
        try
        {
            // The single-element array means the target's DynamicInvoke receives args as its only
            // argument.
            var ret_val = value.GetType().InvokeMember("DynamicInvoke", global::System.Reflection.BindingFlags.InvokeMethod, null, value, d_);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public object Clone()
    {
        try
        {
            // A null from the target's Clone is returned as null, not turned into an exception.
            var ret_val = value.GetType().InvokeMember("Clone", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            if (ret_val != null) return ret_val;
            return null;
        }
        catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public global::System.Reflection.MethodInfo Method
    {
        get
        {
            try
            {
                // Same pattern as the other Method getters: the getter is resolved by name, the
                // result is cast when non-null, and otherwise null is returned.
                var ret_val = value.GetType().InvokeMember("Method", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return (global::System.Reflection.MethodInfo)ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
    public object Target
    {
        get
        {
            try
            {
                // The last forwarded member: it reads Target from the wrapped object, returns the
                // value as it is, and unwraps TargetInvocationException like every other member.
                var ret_val = value.GetType().InvokeMember("Target", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
                if (ret_val != null) return ret_val;
                return null;
            }
            catch (global::System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
}
}
