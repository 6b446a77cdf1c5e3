/*
 * Relays application event calls to a wrapped object, with the same members and the same
 * forwarding as ApplicationEvents2. Each method resolves the member of the same name at run time
 * through Type.InvokeMember and passes wrapper arguments as their underlying value fields. Ref
 * bool flags are copied into the argument array and read back only after the call succeeds. A
 * TargetInvocationException from the callee is replaced by its inner exception, so callers handle
 * the callee's own exception type.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class IApplicationEvents2
    {
        /// <summary>
        /// The object every call is forwarded to. It is internal so that wrappers in the same
        /// assembly can unwrap it, as these methods do with Doc.value and Sel.value. A null value
        /// fails each method at value.GetType().
        /// </summary>
        internal object value;

        public IApplicationEvents2(object value) 
        { 
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        public void Startup()
        {
            try 
            { 
                // With a null argument array the member is invoked with no parameters, and the
                // null binder argument selects the default binder.
                value.GetType().InvokeMember("Startup", BindingFlags.InvokeMethod, null, 
                        value, null);
            }
            catch (TargetInvocationException tie)
            {
                // Only failures raised inside the callee arrive wrapped and are unwrapped here.
                // Exceptions from InvokeMember's own lookup propagate as they are.
                throw tie.InnerException;
            }
        }
        public void Quit()
        {
            try 
            { 
                value.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, 
                        value, null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        public void DocumentChange()
        {
            try 
            { 
                value.GetType().InvokeMember("DocumentChange", BindingFlags.InvokeMethod, null, 
                        value, null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        public void DocumentOpen([In, MarshalAs(UnmanagedType.Struct)] Document Doc)
        {
            object[] args = new object[1];
            // Doc is unwrapped before the try, so a null Doc throws NullReferenceException and
            // nothing is forwarded.
            args[0] = Doc.value;
            try 
            { 
                value.GetType().InvokeMember("DocumentOpen", BindingFlags.InvokeMethod, null, 
                        value, args);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        /// <summary>
        /// Cancel is boxed into the argument array, and a change the callee makes to it is read back
        /// after the call.
        /// </summary>
        public void DocumentBeforeClose([In, MarshalAs(UnmanagedType.Struct)] Document Doc, [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool Cancel)
        {
            object[] args = new object[2];
            args[0] = Doc.value;
            // The callee starts from the caller's flag, so a true passed in stays true unless the
            // callee replaces it.
            args[1] = Cancel;
            try 
            { 
                value.GetType().InvokeMember("DocumentBeforeClose", BindingFlags.InvokeMethod, null, 
                        value, args);
                // The unboxing cast requires slot 1 to still hold a bool. This line is inside the
                // try, so if the callee throws, Cancel keeps the value the caller passed.
                Cancel = (bool)args[1];
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        public void DocumentBeforePrint([In, MarshalAs(UnmanagedType.Struct)] Document Doc, [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool Cancel)
        {
            object[] args = new object[2];
            args[0] = Doc.value;
            args[1] = Cancel;
            try 
            { 
                value.GetType().InvokeMember("DocumentBeforePrint", BindingFlags.InvokeMethod, null, 
                        value, args);
                // The read-back works as it does for close: it is skipped when the callee throws.
                Cancel = (bool)args[1];
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        /// <summary>
        /// Three arguments in the order Doc, SaveAsUI, Cancel; the values the callee sets on both
        /// flags are read back after the call.
        /// </summary>
        public void DocumentBeforeSave([In, MarshalAs(UnmanagedType.Struct)] Document Doc, [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool SaveAsUI, [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool Cancel)
        {
            object[] args = new object[3];
            args[0] = Doc.value;
            // SaveAsUI goes into index 1 and Cancel into index 2. The read-back below must use the
            // same indices, or the two flags would be crossed.
            args[1] = SaveAsUI;
            args[2] = Cancel;
            try 
            { 
                value.GetType().InvokeMember("DocumentBeforeSave", BindingFlags.InvokeMethod, null, 
                        value, args);
                SaveAsUI = (bool)args[1];
                Cancel = (bool)args[2];
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        public void NewDocument([In, MarshalAs(UnmanagedType.Struct)] Document Doc)
        {
            object[] args = new object[1];
            // This method follows the DocumentOpen pattern: one unwrapped argument and no
            // read-back.
            args[0] = Doc.value;
            try 
            { 
                value.GetType().InvokeMember("NewDocument", BindingFlags.InvokeMethod, null, 
                        value, args);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        public void WindowActivate([In, MarshalAs(UnmanagedType.Struct)] Document Doc, [In, MarshalAs(UnmanagedType.Struct)] Window Wn)
        {
            object[] args = new object[2];
            args[0] = Doc.value;
            // Both wrappers are dereferenced before the try, so a null Doc or Wn throws before the
            // call. The callee receives them in array order, Doc first.
            args[1] = Wn.value;
            try 
            { 
                value.GetType().InvokeMember("WindowActivate", BindingFlags.InvokeMethod, null, 
                        value, args);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        public void WindowDeactivate([In, MarshalAs(UnmanagedType.Struct)] Document Doc, [In, MarshalAs(UnmanagedType.Struct)] Window Wn)
        {
            object[] args = new object[2];
            args[0] = Doc.value;
            // WindowDeactivate has the same shape as WindowActivate, and only the member name
            // differs.
            args[1] = Wn.value;
            try 
            { 
                value.GetType().InvokeMember("WindowDeactivate", BindingFlags.InvokeMethod, null, 
                        value, args);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        public void WindowSelectionChange([In, MarshalAs(UnmanagedType.Struct)] Selection Sel)
        {
            object[] args = new object[1];
            // A null Sel throws NullReferenceException here, before any call is made.
            args[0] = Sel.value;
            try 
            { 
                value.GetType().InvokeMember("WindowSelectionChange", BindingFlags.InvokeMethod, null, 
                        value, args);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        /// <summary>
        /// Sel is unwrapped before forwarding, and the Cancel the callee sets is read back from
        /// the argument array.
        /// </summary>
        public void WindowBeforeRightClick([In, MarshalAs(UnmanagedType.Struct)] Selection Sel, [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool Cancel)
        {
            object[] args = new object[2];
            args[0] = Sel.value;
            args[1] = Cancel;
            try 
            { 
                value.GetType().InvokeMember("WindowBeforeRightClick", BindingFlags.InvokeMethod, null, 
                        value, args);
                // This assignment is not reached when the callee throws, so in that case Cancel
                // keeps the caller's value.
                Cancel = (bool)args[1];
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        public void WindowBeforeDoubleClick([In, MarshalAs(UnmanagedType.Struct)] Selection Sel, [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool Cancel)
        {
            object[] args = new object[2];
            args[0] = Sel.value;
            args[1] = Cancel;
            try 
            { 
                value.GetType().InvokeMember("WindowBeforeDoubleClick", BindingFlags.InvokeMethod, null, 
                        value, args);
                // The callee's setting is read from slot 1 after a successful call, as in
                // WindowBeforeRightClick.
                Cancel = (bool)args[1];
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
    }
}
