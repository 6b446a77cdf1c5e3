/*
 * Wraps an object handled as a delegate for document-before-save notifications, forwarding each
 * call by name to the matching member on it through Type.InvokeMember. The constructor sets the
 * value field, and every member reads it and resolves the member through value.GetType() at call
 * time. Invoke sends the Document wrapper's value field along with two by-ref flags and copies
 * both flags back once the handler returns. GetInvocationList treats the wrapped object's result
 * as an array and merges it into one delegate. Each forwarding member replaces
 * TargetInvocationException with its inner exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Represents the delegate used by Word to send the
    /// Application.DocumentBeforeSave event notifications to the add-in.
    /// </summary>
    public class ApplicationEvents3_DocumentBeforeSaveEventHandler
    {
        /// <summary>
        /// The object every member forwards to; internal so sibling wrappers in the assembly can
        /// read it, as Invoke reads Doc.value.
        /// </summary>
        internal object value;
        #region Public Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name='value'>Delegate object
        /// to initialize the instance with</param>
        public ApplicationEvents3_DocumentBeforeSaveEventHandler(object value)
        {
           // No conversion or check: a null value only fails later, as a NullReferenceException
           // from the first member that calls value.GetType().
           this.value = value;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the native VSTO delegate.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        #endregion

        #region Public Methods


        /// <summary>
        /// This method gets the list of all the objects included in the delegate/multicast dalegate.
        /// </summary>
        /// <returns>The list of all the objects included in the multicast dalegate.</returns>
        public System.Delegate GetInvocationList()
        {
            try
            {
                // Calls GetInvocationList on the wrapped object by name, with no arguments.
                object returnObject = value.GetType().InvokeMember(
                    "GetInvocationList",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
                // A non-null result is cast to Delegate[] and merged by Delegate.Combine: handlers
                // A and B give one delegate calling A then B, while an empty array gives null. A
                // non-array result fails the cast with InvalidCastException.
                if (returnObject != null)
                    return System.Delegate.Combine((System.Delegate[])returnObject);
                else
                    return null;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Rethrows what the wrapped member threw instead of the reflection wrapper;
                // failures of the lookup itself are not caught here.
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Clones the current instance
        /// </summary>
        /// <returns> cloned object</returns>
        public object Clone()
        {
            try
            {
                // Forwards to Clone and returns the wrapped object's copy as a plain object.
                object returnObject = value.GetType().InvokeMember(
                    "Clone",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
                if (returnObject != null)
                    return returnObject;
                else
                    return null;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Implements Invoke
        /// </summary>
        /// <param Name="Doc">Document</param>
        /// <param Name="SaveAsUI">bool; on return, the value the handler set</param>
        /// <param Name="Cancel">bool; on return, the value the handler set</param>
        /// <returns>void</returns>
        public void Invoke([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]Document Doc, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]ref bool SaveAsUI, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]ref bool Cancel)
        {
            // Slot order must match the handler's parameters Doc, SaveAsUI, Cancel, because the
            // copy-back below reads slots 1 and 2 by position. Doc is unwrapped to its value
            // field, and a null Doc throws NullReferenceException before the call.
            object[] args = new object[3] { Doc.value, SaveAsUI, Cancel };
            try
            {
                value.GetType().InvokeMember(
                    "Invoke",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    args);
                // InvokeMember writes by-ref results back into args: if SaveAsUI goes in false and
                // the handler sets it to true, args[1] is true and the caller's SaveAsUI becomes
                // true.
                SaveAsUI = (bool)args[1];
                // Cancel is read from slot 2 the same way, after SaveAsUI, so each flag returns to
                // its own ref parameter.
                Cancel = (bool)args[2];
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // If the handler throws, neither copy-back runs and both flags keep the values
                // they had on entry.
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Implements GetObjectData
        /// </summary>
        /// <param Name="info">System.Runtime.Serialization.SerializationInfo</param>
        /// <param Name="context">System.Runtime.Serialization.StreamingContext</param>
        /// <returns>void</returns>
        public void GetObjectData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]System.Runtime.Serialization.SerializationInfo info, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]System.Runtime.Serialization.StreamingContext context)
        {
            // Passes info and context in that order to the wrapped GetObjectData; there is no
            // result.
            object[] args = new object[2] { info, context };
            try
            {
                value.GetType().InvokeMember(
                    "GetObjectData",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Implements DynamicInvoke
        /// </summary>
        /// <param Name="args">object[]</param>
        /// <returns>object</returns>
        public object DynamicInvoke([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object args)
        {
            // The caller's object is the sole argument, so it reaches the wrapped DynamicInvoke's
            // one parameter intact.
            object[] _args = new object[1] { args };
            try
            {
                object returnObject = value.GetType().InvokeMember(
                    "DynamicInvoke",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    _args);
                // The wrapped call's result is returned unchanged, including null.
                if (returnObject != null)
                    return returnObject;
                else
                    return null;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// This property returns the method definition info of the current multicast delegate instance.
        /// </summary>
        /// <returns>The method defintion info</returns>
        public System.Reflection.MethodInfo Method
        {
            get
            {
                try
                {
                    // Method is fetched with BindingFlags.GetProperty, so it is read as a
                    // property, then cast to MethodInfo.
                    object returnObject = value.GetType().InvokeMember(
                        "Method",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (returnObject != null)
                        return (System.Reflection.MethodInfo)returnObject;
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// This property returns the original target object of the current delegate object.
        /// </summary>
        public object Target
        {
            get
            {
                try
                {
                    // Returns the wrapped object's Target unchanged; for a delegate bound to a
                    // static method that value is null.
                    object returnObject = value.GetType().InvokeMember(
                        "Target",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (returnObject != null)
                        return returnObject;
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        #endregion
    }
}
