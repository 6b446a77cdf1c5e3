/*
 * Wraps an untyped object and reaches every operation on it through reflection by member name.
 * Invoke unwraps the document and carries a by-reference Handled flag into the call and back to
 * the caller. The other members copy delegate operations and hand back unwrapped results. Each
 * forwarding member replaces a TargetInvocationException with its inner exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    public class ApplicationEvents3_MailMergeDataSourceValidateEventHandler : object
    {
        
        /// <summary>
        /// Assigned only in the constructor and never checked for null. A null value makes every
        /// forwarding call throw a NullReferenceException at value.GetType().
        /// </summary>
        internal object value;
        
        public ApplicationEvents3_MailMergeDataSourceValidateEventHandler(object value) : 
                base()
        {
            this.value = value;
        }
        
        /// <summary>
        /// Direct access to the raw wrapped object. The Obsolete attribute causes a compiler
        /// warning wherever it is used.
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
                    [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool Handled)
        {
            // The delegate works on the raw document, so Doc is unwrapped here and must not be
            // null. Handled is passed in second place, after the document, matching the delegate's
            // signature. The Handled the delegate sets is read back after it.
            object[] args = new object[] {
                    Doc.value,
                    Handled};
            try
            {
                value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                // The updated flag is written back into args[1] by InvokeMember, not into the
                // Handled local. If this line were dropped, the caller would see its own input
                // value again. Index 1 matches Handled's position in the array.
                Handled = (bool)args[1];
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Callers see the wrapped object's own exception type rather than the reflection
                // wrapper.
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
                // Arguments are forwarded in the order info, context, the order GetObjectData's
                // parameters take.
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
                    // The Delegate[] result is folded back into a single delegate by
                    // Delegate.Combine. With entries A and B, the result runs A then B. With no
                    // entries, it is null.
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
                // The caller's args is the lone element of argsArray, so it binds to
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
                // The result is returned as a plain object, without a new wrapper around it.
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
                    // GetProperty reads Method as a property. The result is cast to MethodInfo
                    // when not null.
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
                    // The target is returned raw, and null stays null.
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
