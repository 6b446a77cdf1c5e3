/*
 * Wraps an untyped object and forwards each call to it through reflection by member name. Invoke
 * takes no arguments and passes none on. The delegate-style members return the wrapped object's
 * results without wrapping them again. Each forwarding member catches TargetInvocationException
 * and rethrows its inner exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    public class ApplicationEvents4_QuitEventHandler : object
    {
        
        /// <summary>
        /// The constructor stores it without checking for null. Every forwarding call begins with
        /// value.GetType(), so a null value throws a NullReferenceException on the first call.
        /// </summary>
        internal object value;
        
        public ApplicationEvents4_QuitEventHandler(object value) : 
                base()
        {
            this.value = value;
        }
        
        /// <summary>
        /// Exposes the raw wrapped object. The Obsolete attribute flags each use with a compiler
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
        
        public void Invoke()
        {
            try
            {
                // A null argument array tells InvokeMember to call Invoke with no arguments,
                // matching this parameterless signature.
                value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Callers get the exception the wrapped object threw, so their catch clauses match
                // its real type.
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
                // info and context keep GetObjectData's parameter order, which the late-bound
                // lookup needs.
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
                    // The returned array is cast to Delegate[] and combined into one delegate. For
                    // example, three entries give one delegate running all three in order. An
                    // empty array gives null.
                    return System.Delegate.Combine(((System.Delegate[])(tempObject)));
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
                // The caller's args becomes the single element of argsArray and binds to
                // DynamicInvoke's one parameter whole.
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
                // The clone is returned as a raw object, not wrapped.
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
                    // GetProperty reads Method. A non-null result is cast to MethodInfo.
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
                    // The target is returned raw, and null passes through.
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
