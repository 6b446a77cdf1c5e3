using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Late-bound wrapper over the set of keys bound to one command. It yields KeyBinding wrappers
    /// and exposes the command's category, name and parameter.
    /// </summary>
    public class KeysBoundTo : IEnumerable<KeyBinding>
    {
        internal object value;
        public IEnumerator<KeyBinding> GetEnumerator()
        {
            // Reuses the KeyBinding enumerator wrapper, so iteration yields the same item type as
            // KeyBindings.
            return new KeyBindingEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Non-generic enumeration delegates to the generic method.
            return this.GetEnumerator();
        }
        /// <summary>
        /// Creates an instance of the KeysBoundTo class.
        /// </summary>
        /// <param name="value">The value being wrapped.</param>
        public KeysBoundTo(object value)
        {
            // The raw object is stored as given and is not validated.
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
        /// Returns a key binding from this collection.
        /// </summary>
        /// <param name="KeyCode">Specifies the first key of the key combination. Use the BuildKeyCode method to return this argument.</param>
        /// <param name="KeyCode2">Specifies the second key of a key combination.</param>
        /// <returns>Returns a <see cref="KeyBinding"/></returns>
        public KeyBinding Key(
            [In, MarshalAs(UnmanagedType.Struct)] System.Int32 KeyCode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object KeyCode2)
        {
            // Arguments are positional: first key code, then the optional second key, which is
            // forwarded exactly as supplied.
            object[] o_arr = new object[] { KeyCode, KeyCode2 };
            try
            {
                // A failure inside Key is unwrapped by the catch so callers see the word
                // processor's own error.
                object result = value.GetType().InvokeMember("Key", BindingFlags.InvokeMethod, null, value, o_arr);
                // No match gives null rather than a wrapper.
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
                    // A null Application result is returned as null.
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
                    // The late-bound result must be a boxed Int32 for this cast.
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
                    // The parent is returned untyped.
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
                    // Unboxing cast. A non-Int32 result throws InvalidCastException.
                    return (System.Int32)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Key category of the selected key
        /// </summary>
        public WdKeyCategory KeyCategory
        {
            get
            {
                try
                {
                    // The result is unboxed as int and then converted to the enum. The conversion
                    // does not check the value, so a number the enum does not define comes through
                    // as an unnamed enum value.
                    return (WdKeyCategory)(int)value.GetType().InvokeMember("KeyCategory", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns the command that is assigned to the specified key or key combination.
        /// </summary>
        public System.String Command
        {
            get
            {
                try
                {
                    // A null command is returned as null. Any other value is cast, which throws
                    // InvalidCastException if it is not a string.
                    object result = value.GetType().InvokeMember("Command", BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return (System.String)result;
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
        /// Returns the parameter for the command that is assigned to the specified key or key combination.
        /// </summary>
        public System.String CommandParameter
        {
            get
            {
                try
                {
                    // Same null handling as Command: null stays null, and a non-string throws
                    // InvalidCastException.
                    object result = value.GetType().InvokeMember("CommandParameter", BindingFlags.GetProperty, null, value, null);
                    if (result != null)
                    {
                        return (System.String)result;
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
        /// Returns the variable, text element, or template that the specified key applies to.
        /// </summary>
        public object Context
        {
            get
            {
                try
                {
                    // The context can be one of several kinds of object, so it is returned raw.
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
                    // The index is forwarded as given. The word processor decides which values are
                    // valid and throws for others.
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
