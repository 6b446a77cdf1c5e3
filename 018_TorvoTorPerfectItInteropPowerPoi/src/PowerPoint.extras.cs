/*
 * Wraps PowerPoint application event-handler delegates so callers can hold and fire them without a
 * compile-time reference to the delegate types. Each class stores the wrapped object in its value
 * field and forwards each member to it by name through Type.InvokeMember, so the strings must
 * match the wrapped object's public members at run time. Arguments that are themselves wrappers
 * are unwrapped to their value before the call, and an enum is sent as int. A ref Cancel flag is
 * copied back from the argument array afterwards. A TargetInvocationException from reflection is
 * replaced by the exception the target itself threw.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Reflection;

/// <summary>
/// Wrapper for a presentation before-close handler. All behaviour comes from the object passed to
/// the constructor, and nothing checks that object's type until a member is called.
/// </summary>
public class EApplication_PresentationBeforeCloseEventHandler
{
    /// <summary>
    /// Target of every reflective call below. It is internal so other wrappers in the assembly can
    /// unwrap it, the same way this class reads Pres.value. If it is null, every member below fails
    /// at GetType() with a NullReferenceException.
    /// </summary>
    internal object value;
    /// <summary>
    /// Stores the object as given, with no null or type check. A wrong object only shows up when a
    /// forwarded member cannot be found or bound.
    /// </summary>
    public EApplication_PresentationBeforeCloseEventHandler(object value)
    {
        this.value = value;
    }

    /// <summary>
    /// Exposes the raw wrapped object. The Obsolete attribute makes the compiler warn at each use
    /// but does not change what is returned.
    /// </summary>
    [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject { get { return value; } }

    /// <summary>
    /// Arguments are packed in the order the handler declares them: presentation first, then
    /// Cancel. Cancel comes back with the value the handler set.
    /// </summary>
    public void Invoke([In, MarshalAs( UnmanagedType.Struct)] Presentation Pres, [In, Out, MarshalAs( UnmanagedType.Struct)] ref bool Cancel)
    {
        // The array slots follow Invoke's parameter order. Reflection copies a ref argument's
        // final value back into its array slot, which is why Cancel is read from paramArray[1]
        // after the call rather than from the local.
        Object[] paramArray = new Object[2];
        // Pres is dereferenced here, so a null presentation throws NullReferenceException before
        // the handler is reached.
        paramArray[0] = Pres.value;
        paramArray[1] = Cancel;
        // The (bool) unboxing runs only when the call returns normally. If the handler throws,
        // Cancel keeps the caller's original value. The catch rethrows the handler's own exception
        // instead of the reflection wrapper, so callers can catch the real type.
        try { this.value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); Cancel = (bool)paramArray[1]; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    /// <summary>
    /// Forwards serialization data collection to the wrapped object, passing info and context
    /// unchanged in two slots.
    /// </summary>
    public void GetObjectData([In, MarshalAs( UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs( UnmanagedType.Struct)] StreamingContext context)
    {
        Object[] paramArray = new Object[2];
        paramArray[0] = info;
        paramArray[1] = context;
        try { this.value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    /// <summary>
    /// Example: if the wrapped multicast delegate holds handlers A then B, the call yields
    /// Delegate[] {A, B}, and Combine rebuilds one delegate that calls A then B. The cast requires
    /// the result to be a Delegate[], or it throws InvalidCastException.
    /// </summary>
    public System.Delegate GetInvocationList()
    {
        // The wrapped object's invocation list is combined back into one delegate, and null stays null.
        try { Object res = this.value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return System.Delegate.Combine((System.Delegate[])res); return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    /// <summary>
    /// The single args object becomes the one argument to the target's DynamicInvoke. Its return
    /// value, null included, is handed back as is; the null test does not change the result.
    /// </summary>
    public Object DynamicInvoke([In, MarshalAs( UnmanagedType.Struct)] Object args)
    {
        Object[] paramArray = new Object[1];
        paramArray[0] = args;
        try { Object res = this.value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    /// <summary>
    /// Returns whatever the wrapped object's Clone returns. The result is not put back into a
    /// wrapper of this class.
    /// </summary>
    public Object Clone()
    {
        try { Object res = this.value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    /// <summary>
    /// Read through BindingFlags.GetProperty. The result is cast to MethodInfo, so a non-null value
    /// of another type throws InvalidCastException.
    /// </summary>
    public System.Reflection.MethodInfo Method
    {
        get { try { Object res = this.value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return (System.Reflection.MethodInfo)res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }

    /// <summary>
    /// For a delegate, Target is null when it points at a static method, and that null is returned
    /// unchanged.
    /// </summary>
    public Object Target
    {
        get { try { Object res = this.value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }
}
/// <summary>
/// Wrapper for a protected-view window open handler. It uses the same forwarding scheme as the
/// before-close wrapper above, but takes a single window argument and has no Cancel flag.
/// </summary>
public class EApplication_ProtectedViewWindowOpenEventHandler
{
    /// <summary>
    /// Not readonly, so code elsewhere in the assembly can replace the wrapped object between
    /// calls.
    /// </summary>
    internal object value;
    public EApplication_ProtectedViewWindowOpenEventHandler(object value)
    {
        this.value = value;
    }

    [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject { get { return value; } }

    /// <summary>
    /// Only the window's value reaches the handler, so the handler gets the underlying object
    /// rather than this library's ProtectedViewWindow wrapper. A null window throws before the
    /// reflective call.
    /// </summary>
    public void Invoke([In, MarshalAs( UnmanagedType.Struct)] ProtectedViewWindow ProtViewWindow)
    {
        Object[] paramArray = new Object[1];
        paramArray[0] = ProtViewWindow.value;
        // Nothing is copied back after the call because no argument is ref.
        try { this.value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public void GetObjectData([In, MarshalAs( UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs( UnmanagedType.Struct)] StreamingContext context)
    {
        Object[] paramArray = new Object[2];
        paramArray[0] = info;
        paramArray[1] = context;
        try { this.value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    /// <summary>
    /// The list is recombined as in the other wrappers. An empty invocation list makes
    /// Delegate.Combine return null, and a one-entry list returns that single delegate.
    /// </summary>
    public System.Delegate GetInvocationList()
    {
        try { Object res = this.value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return System.Delegate.Combine((System.Delegate[])res); return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public Object DynamicInvoke([In, MarshalAs( UnmanagedType.Struct)] Object args)
    {
        Object[] paramArray = new Object[1];
        paramArray[0] = args;
        // The member is looked up by name at each call, so a wrapped object without a public
        // DynamicInvoke fails here at run time, not at compile time.
        try { Object res = this.value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public Object Clone()
    {
        try { Object res = this.value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public System.Reflection.MethodInfo Method
    {
        get { try { Object res = this.value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return (System.Reflection.MethodInfo)res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }

    public Object Target
    {
        get { try { Object res = this.value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }
}
/// <summary>
/// Wrapper for the handler run before a protected-view window is opened for editing. It is one of
/// three wrappers in this file whose Invoke returns a Cancel value to the caller.
/// </summary>
public class EApplication_ProtectedViewWindowBeforeEditEventHandler
{
    internal object value;
    public EApplication_ProtectedViewWindowBeforeEditEventHandler(object value)
    {
        this.value = value;
    }

    [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject { get { return value; } }

    public void Invoke([In, MarshalAs( UnmanagedType.Struct)] ProtectedViewWindow ProtViewWindow, [In, Out, MarshalAs( UnmanagedType.Struct)] ref bool Cancel)
    {
        Object[] paramArray = new Object[2];
        // The window is unwrapped first and Cancel goes second, matching the handler's parameter
        // order. The Cancel the handler sets is read back after the call.
        paramArray[0] = ProtViewWindow.value;
        paramArray[1] = Cancel;
        // Assigning the array slot back to the ref parameter is what passes the handler's choice
        // to the caller. Dropping that assignment would leave the caller's Cancel unchanged even
        // when the handler sets it.
        try { this.value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); Cancel = (bool)paramArray[1]; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public void GetObjectData([In, MarshalAs( UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs( UnmanagedType.Struct)] StreamingContext context)
    {
        Object[] paramArray = new Object[2];
        paramArray[0] = info;
        paramArray[1] = context;
        try { this.value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public System.Delegate GetInvocationList()
    {
        // If the target's call throws, the rethrown exception is the one from GetInvocationList,
        // not a TargetInvocationException.
        try { Object res = this.value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return System.Delegate.Combine((System.Delegate[])res); return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public Object DynamicInvoke([In, MarshalAs( UnmanagedType.Struct)] Object args)
    {
        Object[] paramArray = new Object[1];
        paramArray[0] = args;
        try { Object res = this.value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public Object Clone()
    {
        try { Object res = this.value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public System.Reflection.MethodInfo Method
    {
        // Reflection reads the wrapped object's Method property each time; nothing is cached on
        // the wrapper.
        get { try { Object res = this.value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return (System.Reflection.MethodInfo)res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }

    public Object Target
    {
        get { try { Object res = this.value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }
}
/// <summary>
/// Wrapper for the handler run before a protected-view window closes. Besides the window and
/// Cancel, it also passes the close reason.
/// </summary>
public class EApplication_ProtectedViewWindowBeforeCloseEventHandler
{
    internal object value;
    public EApplication_ProtectedViewWindowBeforeCloseEventHandler(object value)
    {
        this.value = value;
    }

    [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject { get { return value; } }

    public void Invoke([In, MarshalAs( UnmanagedType.Struct)] ProtectedViewWindow ProtViewWindow, [In, MarshalAs( UnmanagedType.Struct)] PpProtectedViewCloseReason ProtectedViewCloseReason, [In, Out, MarshalAs( UnmanagedType.Struct)] ref bool Cancel)
    {
        // There are three slots: window, reason, Cancel. Here Cancel sits at index 2, unlike the
        // two-argument wrappers, and the read-back after the call must use the same index.
        Object[] paramArray = new Object[3];
        paramArray[0] = ProtViewWindow.value;
        // The enum is boxed as its underlying int, so the handler receives an integer rather than
        // a PpProtectedViewCloseReason. For example, a member whose underlying value is 2 arrives
        // as the boxed int 2.
        paramArray[1] = (int)ProtectedViewCloseReason;
        paramArray[2] = Cancel;
        // If the handler throws, the read-back is skipped and Cancel stays as the caller passed
        // it.
        try { this.value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); Cancel = (bool)paramArray[2]; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public void GetObjectData([In, MarshalAs( UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs( UnmanagedType.Struct)] StreamingContext context)
    {
        Object[] paramArray = new Object[2];
        paramArray[0] = info;
        paramArray[1] = context;
        try { this.value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public System.Delegate GetInvocationList()
    {
        // The result is cast to Delegate[] before combining, so a wrapped object whose
        // GetInvocationList returns another type fails with InvalidCastException.
        try { Object res = this.value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return System.Delegate.Combine((System.Delegate[])res); return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public Object DynamicInvoke([In, MarshalAs( UnmanagedType.Struct)] Object args)
    {
        Object[] paramArray = new Object[1];
        paramArray[0] = args;
        try { Object res = this.value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public Object Clone()
    {
        // Any exception thrown inside the wrapped Clone is surfaced as itself, not as a reflection
        // wrapper.
        try { Object res = this.value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public System.Reflection.MethodInfo Method
    {
        get { try { Object res = this.value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return (System.Reflection.MethodInfo)res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }

    public Object Target
    {
        get { try { Object res = this.value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }
}
/// <summary>
/// Wrapper for the protected-view window activate handler. It forwards one window argument and
/// returns nothing to the caller.
/// </summary>
public class EApplication_ProtectedViewWindowActivateEventHandler
{
    internal object value;
    public EApplication_ProtectedViewWindowActivateEventHandler(object value)
    {
        this.value = value;
    }

    [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject { get { return value; } }

    /// <summary>
    /// This mirrors the open wrapper's Invoke: it unwraps the window, packs one slot and calls the
    /// target by name.
    /// </summary>
    public void Invoke([In, MarshalAs( UnmanagedType.Struct)] ProtectedViewWindow ProtViewWindow)
    {
        Object[] paramArray = new Object[1];
        paramArray[0] = ProtViewWindow.value;
        try { this.value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public void GetObjectData([In, MarshalAs( UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs( UnmanagedType.Struct)] StreamingContext context)
    {
        Object[] paramArray = new Object[2];
        paramArray[0] = info;
        paramArray[1] = context;
        try { this.value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public System.Delegate GetInvocationList()
    {
        // Callers that need the separate handlers should note that the list is merged back into
        // one delegate, so the individual entries are not returned.
        try { Object res = this.value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return System.Delegate.Combine((System.Delegate[])res); return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public Object DynamicInvoke([In, MarshalAs( UnmanagedType.Struct)] Object args)
    {
        Object[] paramArray = new Object[1];
        paramArray[0] = args;
        try { Object res = this.value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public Object Clone()
    {
        try { Object res = this.value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public System.Reflection.MethodInfo Method
    {
        // A null result passes through as null; a non-null one must be a MethodInfo.
        get { try { Object res = this.value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return (System.Reflection.MethodInfo)res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }

    public Object Target
    {
        get { try { Object res = this.value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }
}
/// <summary>
/// Wrapper for the protected-view window deactivate handler. It has the same shape as the activate
/// wrapper: one unwrapped window argument and no return value.
/// </summary>
public class EApplication_ProtectedViewWindowDeactivateEventHandler
{
    internal object value;
    public EApplication_ProtectedViewWindowDeactivateEventHandler(object value)
    {
        this.value = value;
    }

    [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject { get { return value; } }

    /// <summary>
    /// A null window throws NullReferenceException here, before the reflective call, because its
    /// value is read first.
    /// </summary>
    public void Invoke([In, MarshalAs( UnmanagedType.Struct)] ProtectedViewWindow ProtViewWindow)
    {
        Object[] paramArray = new Object[1];
        paramArray[0] = ProtViewWindow.value;
        try { this.value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public void GetObjectData([In, MarshalAs( UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs( UnmanagedType.Struct)] StreamingContext context)
    {
        Object[] paramArray = new Object[2];
        paramArray[0] = info;
        paramArray[1] = context;
        try { this.value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public System.Delegate GetInvocationList()
    {
        try { Object res = this.value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return System.Delegate.Combine((System.Delegate[])res); return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public Object DynamicInvoke([In, MarshalAs( UnmanagedType.Struct)] Object args)
    {
        Object[] paramArray = new Object[1];
        paramArray[0] = args;
        // The wrapped DynamicInvoke's result is returned untouched; no unwrapping or wrapping is
        // applied.
        try { Object res = this.value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public Object Clone()
    {
        try { Object res = this.value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public System.Reflection.MethodInfo Method
    {
        get { try { Object res = this.value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return (System.Reflection.MethodInfo)res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }

    public Object Target
    {
        // Reads the target's Target property through reflection; a wrapped static-method delegate
        // yields null.
        get { try { Object res = this.value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }
}
/// <summary>
/// Wrapper for the final presentation-close handler. Unlike the before-close wrapper, it passes
/// only the presentation, so the handler has no Cancel to set.
/// </summary>
public class EApplication_PresentationCloseFinalEventHandler
{
    internal object value;
    public EApplication_PresentationCloseFinalEventHandler(object value)
    {
        this.value = value;
    }

    [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject { get { return value; } }

    /// <summary>
    /// The presentation is unwrapped to its value and sent as the single argument. A null Pres
    /// fails before the handler runs.
    /// </summary>
    public void Invoke([In, MarshalAs( UnmanagedType.Struct)] Presentation Pres)
    {
        Object[] paramArray = new Object[1];
        paramArray[0] = Pres.value;
        try { this.value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public void GetObjectData([In, MarshalAs( UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs( UnmanagedType.Struct)] StreamingContext context)
    {
        Object[] paramArray = new Object[2];
        paramArray[0] = info;
        paramArray[1] = context;
        try { this.value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public System.Delegate GetInvocationList()
    {
        // If the wrapped delegate holds only one handler, Combine returns that same handler rather
        // than a new multicast delegate.
        try { Object res = this.value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return System.Delegate.Combine((System.Delegate[])res); return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public Object DynamicInvoke([In, MarshalAs( UnmanagedType.Struct)] Object args)
    {
        Object[] paramArray = new Object[1];
        paramArray[0] = args;
        try { Object res = this.value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public Object Clone()
    {
        // The result type is whatever the target returns; callers cast it themselves.
        try { Object res = this.value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public System.Reflection.MethodInfo Method
    {
        get { try { Object res = this.value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return (System.Reflection.MethodInfo)res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }

    public Object Target
    {
        get { try { Object res = this.value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }
}
/// <summary>
/// Wrapper for the handler run after an item is dragged and dropped on a slide. It passes the slide
/// and the drop coordinates.
/// </summary>
public class EApplication_AfterDragDropOnSlideEventHandler
{
    internal object value;
    public EApplication_AfterDragDropOnSlideEventHandler(object value)
    {
        this.value = value;
    }

    [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject { get { return value; } }

    /// <summary>
    /// The slide is unwrapped, and X and Y are boxed as float in the order given. For example, a
    /// drop at (120.5, 48) packs {slide object, 120.5f, 48f}.
    /// </summary>
    public void Invoke([In, MarshalAs( UnmanagedType.Struct)] Slide Sld, [In, MarshalAs( UnmanagedType.Struct)] float X, [In, MarshalAs( UnmanagedType.Struct)] float Y)
    {
        Object[] paramArray = new Object[3];
        paramArray[0] = Sld.value;
        paramArray[1] = X;
        paramArray[2] = Y;
        // The coordinates are passed by value, so nothing is read back after the call.
        try { this.value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public void GetObjectData([In, MarshalAs( UnmanagedType.Struct)] SerializationInfo info, [In, MarshalAs( UnmanagedType.Struct)] StreamingContext context)
    {
        Object[] paramArray = new Object[2];
        paramArray[0] = info;
        paramArray[1] = context;
        try { this.value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public System.Delegate GetInvocationList()
    {
        // The combined delegate calls the handlers in the order the wrapped object listed them.
        try { Object res = this.value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return System.Delegate.Combine((System.Delegate[])res); return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }
    public Object DynamicInvoke([In, MarshalAs( UnmanagedType.Struct)] Object args)
    {
        Object[] paramArray = new Object[1];
        paramArray[0] = args;
        try { Object res = this.value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public Object Clone()
    {
        // Forwards to the wrapped object's Clone by name; this wrapper is not copied.
        try { Object res = this.value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
    }

    public System.Reflection.MethodInfo Method
    {
        // Looked up with GetProperty, so the target must expose Method as a public property.
        get { try { Object res = this.value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return (System.Reflection.MethodInfo)res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }

    public Object Target
    {
        // Returns the wrapped object's Target as is, with no wrapping applied to it.
        get { try { Object res = this.value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, this.value, null); if(res != null) return res; return null; }
        catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; } }
    }
}
}
