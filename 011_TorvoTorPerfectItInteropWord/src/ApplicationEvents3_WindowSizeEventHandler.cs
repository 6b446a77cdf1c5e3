/*
 * Wraps an untyped object and forwards each call to it by name through reflection. Invoke unwraps
 * both a document and a window wrapper before passing them on. The delegate-style members return
 * underlying results unwrapped. Each forwarding member rethrows the inner exception of any
 * TargetInvocationException.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    public class ApplicationEvents3_WindowSizeEventHandler : object
    {
        
        /// <summary>
        /// Assigned only by the constructor and never null-checked. Each forwarding call starts
        /// with value.GetType(), which fails if this is null.
        /// </summary>
        internal object value;
        
        public ApplicationEvents3_WindowSizeEventHandler(object value) : 
                base()
        {
            this.value = value;
        }
        
        /// <summary>
        /// Raw access to the wrapped object. Marked Obsolete, so each use raises a compiler
        /// warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }
        
        public void Invoke(
                    [In, MarshalAs(UnmanagedType.Struct)] Document Doc, 
                    [In, MarshalAs(UnmanagedType.Struct)] Window Wn)
        {
            // Both wrappers are unwrapped to their raw objects, in the order document then window,
            // because the wrapped object's Invoke takes them in that order. A null Doc or Wn
            // throws here, before anything is forwarded.
            object[] args = new object[] {
                    Doc.value,
                    Wn.value};
            try
            {
                value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Unwrapping TargetInvocationException gives callers the wrapped object's original
                // exception type.
                throw e.InnerException;
            }
        }
        
        public void GetObjectData(
                    [In, MarshalAs(UnmanagedType.Struct)] SerializationInfo info, 
                    [In, MarshalAs(UnmanagedType.Struct)] StreamingContext context)
        {
            object[] args = new object[] {
                    info,
                    context};
            try
            {
                // info and context are forwarded unchanged, in GetObjectData's parameter order.
                value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        public System.Delegate GetInvocationList()
        {
            try
            {
                object tempObject;
                tempObject = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (tempObject != null)
                {
                    // Delegate.Combine turns the returned array back into one delegate. For
                    // example, two entries become one delegate calling both in order, and an empty
                    // array becomes null.
                    return System.Delegate.Combine((System.Delegate[])(tempObject));
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        public object DynamicInvoke(
                    [In, MarshalAs(UnmanagedType.Struct)] object args)
        {
            object[] argsArray = new object[] {
                    args};
            try
            {
                object tempObject;
                // argsArray wraps args as its only element, so args fills DynamicInvoke's single
                // parameter whole.
                tempObject = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, argsArray);
                if (tempObject != null)
                {
                    return tempObject;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        public object Clone()
        {
            try
            {
                object tempObject;
                // The clone is handed back as a raw object, not as a new wrapper.
                tempObject = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (tempObject != null)
                {
                    return tempObject;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        
        public System.Reflection.MethodInfo Method
        {
            get
            {
                try
                {
                    object tempObject;
                    // Read as a property, then cast to MethodInfo when not null.
                    tempObject = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (tempObject != null)
                    {
                        return ((System.Reflection.MethodInfo)(tempObject));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        
        public object Target
        {
            get
            {
                try
                {
                    object tempObject;
                    // The raw target passes through, and null remains null.
                    tempObject = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (tempObject != null)
                    {
                        return tempObject;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
