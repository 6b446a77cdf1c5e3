/*
 * Wraps an untyped object held in value and forwards each call to it by late binding, so every
 * member named in an InvokeMember string is looked up on the object's runtime type when the call
 * runs. Invoke turns the typed document wrapper back into its raw object and passes a by-reference
 * Cancel flag through the call and back out. The other members copy delegate operations and return
 * the underlying results without wrapping them. Each forwarding member catches
 * TargetInvocationException and rethrows its inner exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    public class ApplicationEvents3_MailMergeBeforeRecordMergeEventHandler : object
    {
        
        /// <summary>
        /// Set once by the constructor and read by every forwarding member. Nothing checks it for
        /// null, so a null value makes each call fail at value.GetType() with a
        /// NullReferenceException.
        /// </summary>
        internal object value;
        
        public ApplicationEvents3_MailMergeBeforeRecordMergeEventHandler(object value) : 
                base()
        {
            this.value = value;
        }
        
        /// <summary>
        /// Exposes the raw wrapped object directly. The Obsolete attribute makes each use of it
        /// raise a compiler warning.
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
                    [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool Cancel)
        {
            // The delegate expects the raw document, so Doc is unwrapped here, and a null Doc
            // throws before the delegate runs. The arguments must follow the delegate's signature:
            // the document first, then Cancel. The Cancel the delegate sets is read back after it.
            object[] args = new object[] {
                    Doc.value,
                    Cancel};
            try
            {
                value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                // InvokeMember writes by-reference results into the args array, not into the
                // Cancel local that seeded it. Without this copy the caller would always get back
                // the value it passed in.
                Cancel = (bool)args[1];
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Reflection wraps any exception thrown inside the invoked member in
                // TargetInvocationException. Rethrowing the inner one gives callers the original
                // exception type, so catch blocks written for the handler's own exceptions still
                // match.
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
                    // The underlying Delegate[] is merged into one combined delegate, so callers
                    // get a single delegate instead of an array. For example, a list of three
                    // entries becomes one delegate that runs those three in list order.
                    // Delegate.Combine returns null for an empty array.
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
                // args becomes the only element of argsArray, so the caller's object fills
                // DynamicInvoke's single parameter as a whole and is not spread into separate
                // arguments.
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
                // The copy comes back as a plain object, not wrapped in this class.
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
                    // GetProperty reads a property rather than calling a method. A non-null result
                    // that is not a MethodInfo would throw InvalidCastException here.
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
                    // The raw target is returned unwrapped, and null passes through unchanged.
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
