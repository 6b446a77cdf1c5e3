/*
 * Forwards application event calls to a wrapped object by late binding: each method looks up the
 * member of the same name on the wrapped object at run time with Type.InvokeMember and calls it.
 * Arguments of the Document, Window and Selection wrapper types are replaced by their stored value
 * field before forwarding, so the callee receives the underlying objects. Ref bool flags travel in
 * an argument array and are copied back from it once the call returns. If the callee throws, the
 * TargetInvocationException added by reflection is stripped and its inner exception is rethrown,
 * so callers see the callee's own exception type.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ApplicationEvents2
    {
        /// <summary>
        /// The object that every method forwards to, stored as given. A null value makes each call
        /// fail with a NullReferenceException at value.GetType(). The field is internal so that
        /// other wrappers in the assembly can read it, the same way the methods here read Doc.value
        /// and Sel.value.
        /// </summary>
        internal object value;

        public ApplicationEvents2(object value) 
        { 
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        public void Startup()
        {
            try 
            { 
                // A null argument array invokes the member with no parameters, and the null binder
                // argument selects the default binder.
                value.GetType().InvokeMember("Startup", BindingFlags.InvokeMethod, null, 
                        value, null);
            }
            catch (TargetInvocationException tie)
            {
                // Only the wrapper that reflection puts around the callee's failure is unwrapped
                // here. Exceptions that InvokeMember raises itself, before reaching the callee,
                // pass through unchanged.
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
            // Doc is read before the try, so a null Doc throws NullReferenceException and no call
            // is made.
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
        /// Cancel is copied into the argument array, and the value the callee sets there is read
        /// back after the call.
        /// </summary>
        public void DocumentBeforeClose([In, MarshalAs(UnmanagedType.Struct)] Document Doc, [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool Cancel)
        {
            object[] args = new object[2];
            args[0] = Doc.value;
            // The callee starts from the caller's current flag, so a true passed in stays true
            // unless the callee replaces it.
            args[1] = Cancel;
            try 
            { 
                value.GetType().InvokeMember("DocumentBeforeClose", BindingFlags.InvokeMethod, null, 
                        value, args);
                // The unboxing cast needs slot 1 to still hold a bool after the call. Because the
                // read-back sits inside the try, a callee that throws leaves Cancel at the value
                // the caller passed in.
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
                // The read-back for print works as it does for close: it is skipped when the
                // callee throws, so Cancel is left as it was.
                Cancel = (bool)args[1];
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        /// <summary>
        /// Arguments go in the order Doc, SaveAsUI, Cancel; the values the callee sets on the flags
        /// are read back after the call.
        /// </summary>
        public void DocumentBeforeSave([In, MarshalAs(UnmanagedType.Struct)] Document Doc, [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool SaveAsUI, [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool Cancel)
        {
            object[] args = new object[3];
            args[0] = Doc.value;
            // Slot order matters: index 1 holds SaveAsUI and index 2 holds Cancel, and the
            // read-back below uses the same indices. Swapping either pair would cross the two
            // flags.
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
            // NewDocument follows the DocumentOpen pattern: one unwrapped argument, no read-back,
            // and a null Doc fails before the call.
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
            // Doc and Wn are both unwrapped before the try, so a null in either argument throws
            // before anything is forwarded. The array order, Doc then Wn, is the order in which
            // the callee receives them.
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
            // Same shape as WindowActivate, and only the member name differs.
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
            // Sel is unwrapped outside the try, so a null Sel throws NullReferenceException before
            // the call.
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
        /// Cancel is passed after the unwrapped Sel; the value the callee sets is read back.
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
                // Cancel keeps the caller's value whenever the callee throws, because this
                // assignment is never reached in that case.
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
                // The callee's setting is taken from slot 1 after a successful call, as in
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
