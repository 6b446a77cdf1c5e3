using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Late-bound wrapper over the key bindings collection. It can add, look up and clear key
    /// assignments.
    /// </summary>
    public class KeyBindings : IEnumerable<KeyBinding>
    {
        internal object value;
        public IEnumerator<KeyBinding> GetEnumerator()
        {
            // Wraps the native enumerator so foreach yields KeyBinding wrappers.
            return new KeyBindingEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Non-generic enumeration uses the same wrapping path.
            return this.GetEnumerator();
        }
        /// <summary>
        /// Creates an instance of the KeyBindings class.
        /// </summary>
        /// <param name="value">The value being wrapped.</param>
        public KeyBindings(object value)
        {
            // Keeps the raw automation object. It is not checked for null.
            this.value = value;
        }
        /// <summary>
        /// Gets the underlying object.
        /// </summary>
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }
        /// <summary>
        /// Assigns a key code to a command
        /// </summary>
        /// <param name="KeyCategory">Specifies the type of command to which the key code is assigned</param>
        /// <param name="Command">The command to which the key code is assigned</param>
        /// <param name="KeyCode">For a single-key key binding, the key code for the key that is assigned to the command. For a two-key key binding, the first key in the combination.</param>
        /// <param name="KeyCode2">For a two-key key binding, the second key in the combination that is assigned to the command.</param>
        /// <param name="CommandParameter">Parameter required by some commands.</param>
        /// <returns>Returns a <see cref="KeyBinding"/></returns>
        public KeyBinding Add(
            [In, MarshalAs(UnmanagedType.Struct)] WdKeyCategory KeyCategory, [In, MarshalAs(UnmanagedType.Struct)] System.String Command, [In, MarshalAs(UnmanagedType.Struct)] System.Int32 KeyCode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object KeyCode2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CommandParameter)
        {
            // The category is converted to a plain int because late binding passes values as they
            // are and the word processor expects a number, not a managed enum. Arguments are
            // matched by position, so the order must stay category, command, first key, second
            // key, parameter. The two optional objects are forwarded exactly as the caller
            // supplied them.
            object[] o_arr = new object[] { (int)KeyCategory, Command, KeyCode, KeyCode2, CommandParameter };
            try
            {
                // Errors from the word processor, such as an unknown command name, arrive wrapped
                // in a TargetInvocationException and are unwrapped below.
                object result = value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, value, o_arr);
                // A null result gives null, so callers must check it before use.
                if (result != null)
                {
                    return new KeyBinding(result);
                }
                return null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Removes all key bindings
        /// </summary>
        public void ClearAll()
        {
            try
            {
                // This call removes every binding in the collection. It takes no arguments and
                // returns nothing, and any failure is rethrown unwrapped.
                value.GetType().InvokeMember("ClearAll", BindingFlags.InvokeMethod, null, value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Returns the key binding for the specified key code or key combination.
        /// </summary>
        /// <param name="KeyCode">Specifies the first key of the key combination. Use the BuildKeyCode method to return this argument.</param>
        /// <param name="KeyCode2">Specifies the second key of a key combination. </param>
        /// <returns>Returns a <see cref="KeyBinding"/></returns>
        public KeyBinding Key(
            [In, MarshalAs(UnmanagedType.Struct)] System.Int32 KeyCode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object KeyCode2)
        {
            // The order is positional: first key code, then the optional second key. Passing the
            // second key alone in the first slot would look up a different binding.
            object[] o_arr = new object[] { KeyCode, KeyCode2 };
            try
            {
                object result = value.GetType().InvokeMember("Key", BindingFlags.InvokeMethod, null, value, o_arr);
                // A lookup that returns nothing gives null rather than a wrapper.
                if (result != null)
                {
                    return new KeyBinding(result);
                }
                return null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Returns the application object.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    // A null Application result gives null.
                    object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return new Application(result);
                    }
                    return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns an Integer that indicates the application in which an object was created.
        /// </summary>
        public System.Int32 Creator
        {
            get
            {
                try
                {
                    // The cast requires a boxed Int32 result.
                    return (System.Int32)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns the parent
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Returned as a plain object because the parent's type is not fixed.
                    object result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns the number of items in the collection.
        /// </summary>
        public System.Int32 Count
        {
            get
            {
                try
                {
                    // Read live on each call. After Add or ClearAll, the count reflects the new
                    // state.
                    return (System.Int32)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns the variable, text element, or template that key bindings apply to.
        /// </summary>
        public object Context
        {
            get
            {
                try
                {
                    // The context can be one of several kinds of object, so it is returned raw
                    // rather than wrapped.
                    object result = value.GetType().InvokeMember("Context", BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return result;
                    }
                    return null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <param name="i">The <c>System.Int32</c> index.</param>
        public KeyBinding this[System.Int32 i]
        {
            get
            {
                try
                {
                    // Any returned value, even null, is wrapped. Index checks happen in the word
                    // processor.
                    return new KeyBinding(value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
