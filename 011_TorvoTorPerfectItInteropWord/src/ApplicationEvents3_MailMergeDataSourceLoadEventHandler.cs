/*
 * Wraps an untyped object and forwards calls to it through reflection, resolving each named member
 * on its runtime type at call time. Invoke unwraps the single document argument before forwarding
 * it and returns nothing. The remaining members mirror delegate operations and return raw results.
 * Each forwarding member rethrows the inner exception of any TargetInvocationException.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    public class ApplicationEvents3_MailMergeDataSourceLoadEventHandler : object
    {
        
        /// <summary>
        /// The only state. The constructor stores it without a null check, and every forwarding
        /// call starts from value.GetType().
        /// </summary>
        internal object value;
        
        public ApplicationEvents3_MailMergeDataSourceLoadEventHandler(object value) : 
                base()
        {
            this.value = value;
        }
        
        /// <summary>
        /// Hands out the raw wrapped object. Because of the Obsolete attribute, any use of it
        /// produces a compiler warning.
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
                    [In, MarshalAs(UnmanagedType.Struct)] Document Doc)
        {
            // The wrapped object expects the raw document, so Doc.value is passed instead of Doc
            // itself. A null Doc throws here, before the wrapped object is reached.
            object[] args = new object[] {
                    Doc.value};
            try
            {
                value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Unwrapping TargetInvocationException lets callers catch the exception the
                // wrapped object actually threw.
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
                // info and context go through unchanged and in this order, which the late-bound
                // lookup must match to find GetObjectData.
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
                    // The returned array is cast to Delegate[] and combined into one delegate. Two
                    // entries, for example, become one delegate that calls both in order. An empty
                    // array gives null.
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
                // Passing argsArray with one element makes the caller's args the single argument
                // to DynamicInvoke.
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
                // The clone is returned as a raw object, not wrapped again.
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
                    // Read as a property through GetProperty, then cast to MethodInfo when not
                    // null.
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
                    // A null target passes through as null.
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
