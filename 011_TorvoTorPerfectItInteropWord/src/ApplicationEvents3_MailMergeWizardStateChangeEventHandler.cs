/*
 * Wraps an untyped object and forwards calls to it through reflection, binding each named member
 * on its runtime type when the call runs. Invoke carries an unwrapped document, two integer states
 * and a by-reference Handled flag, then copies the flag back to the caller. The other members
 * mirror delegate operations with raw results. Each forwarding member rethrows the inner exception
 * of a TargetInvocationException.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    public class ApplicationEvents3_MailMergeWizardStateChangeEventHandler : object
    {
        
        /// <summary>
        /// Stored once by the constructor without a null check and read by every forwarding call.
        /// </summary>
        internal object value;
        
        public ApplicationEvents3_MailMergeWizardStateChangeEventHandler(object value) : 
                base()
        {
            this.value = value;
        }
        
        /// <summary>
        /// Gives out the raw wrapped object. The Obsolete attribute makes each use a compiler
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
                    [In, MarshalAs(UnmanagedType.Struct)] int FromState, 
                    [In, MarshalAs(UnmanagedType.Struct)] int ToState, 
                    [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool Handled)
        {
            // The document is unwrapped and must not be null, and the two ints are boxed into the
            // array. The order must match the delegate exactly: the document, FromState, ToState,
            // then Handled. Swapping the two states would still bind, because both are int, but
            // the handler would receive them reversed. The Handled the delegate sets is read back
            // after it.
            object[] args = new object[] {
                    Doc.value,
                    FromState,
                    ToState,
                    Handled};
            try
            {
                value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                // InvokeMember updates by-reference arguments inside args, so the new flag is read
                // from there. Index 3 is Handled's slot after Doc, FromState and ToState. Adding
                // or reordering arguments means changing this index; for example, index 2 would
                // unbox ToState's int as bool and throw InvalidCastException.
                Handled = (bool)args[3];
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Callers receive the exception the wrapped object threw, not
                // TargetInvocationException.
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
                // The order info, context must match GetObjectData's parameters for the lookup to
                // bind.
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
                    // The Delegate[] result is combined into one delegate that runs its entries in
                    // array order. An empty array yields null.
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
                // args is the single element of argsArray, so it binds to DynamicInvoke's one
                // parameter as a whole.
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
                // The clone is returned raw, not wrapped in this class.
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
                    // The raw target comes back, and null stays null.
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
