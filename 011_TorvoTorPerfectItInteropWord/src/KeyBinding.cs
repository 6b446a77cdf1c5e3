/*
 * Wraps a late-bound key-binding object so callers get typed members without a compile-time
 * reference to its interface. Every member looks up a member of the same name on the wrapped
 * object's runtime type with Type.InvokeMember and converts the result to the declared C# type. A
 * TargetInvocationException is replaced by its inner exception, so callers see the exception the
 * target raised rather than the reflection wrapper. Object results are wrapped in another wrapper
 * class or returned raw, and enum values cross the boundary as plain ints. The only state is the
 * wrapped reference, so each property read is a fresh call on the target.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class KeyBinding
    {
        /// <summary>
        /// The raw wrapped object. It is internal so that sibling wrappers can pass the underlying
        /// object on, the way List and ListLevel read .value from their ListTemplate and Font
        /// arguments.
        /// </summary>
        internal object value;
        /// <summary>
        /// No null check is made: a null value is stored as given, and every member then throws
        /// NullReferenceException from value.GetType() inside its try block, outside the catch
        /// filter.
        /// </summary>
        public KeyBinding(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Hands out the raw wrapped object for members this wrapper does not expose; the Obsolete
        /// attribute makes each use site produce a compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }

        public void Clear()
        {
            try
            {
                // A null argument array invokes the target member with no arguments, and any
                // return value is discarded.
                value.GetType().InvokeMember("Clear", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException _e_)
            {
                // Rethrowing InnerException gives callers the target's own exception type, with
                // its stack trace restarting at this throw. Exceptions raised by InvokeMember
                // itself rather than by the target are not TargetInvocationException and propagate
                // unchanged.
                throw _e_.InnerException;
            }
        }

        public void Disable()
        {
            try
            {
                value.GetType().InvokeMember("Disable", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException _e_)
            {
                throw _e_.InnerException;
            }
        }

        public void Execute()
        {
            try
            {
                value.GetType().InvokeMember("Execute", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException _e_)
            {
                throw _e_.InnerException;
            }
        }

        public void Rebind(WdKeyCategory KeyCategory, string Command, [global::System.Runtime.InteropServices.OptionalAttribute] object CommandParameter)
        {
            // Arguments are positional and must follow the target's parameter order. The enum is
            // cast to int so the target receives a boxed int: a member whose value is 2 travels as
            // 2. If CommandParameter is omitted, the C# compiler supplies Type.Missing, so the
            // array still has three slots.
            object[] _p_ = { (int)KeyCategory, Command, CommandParameter };
            try
            {
                value.GetType().InvokeMember("Rebind", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
            }
            catch (System.Reflection.TargetInvocationException _e_)
            {
                throw _e_.InnerException;
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A null result gives null rather than an Application wrapped around null, so
                    // callers must null-check before using it.
                    return _property_ == null ? null : new Application(_property_);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    // The unboxing cast needs the result to be a boxed int exactly. A null result
                    // throws NullReferenceException, and any other boxed numeric type throws
                    // InvalidCastException.
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // Parent is returned unwrapped, because the object's type is not fixed here.
                    // Callers get the raw late-bound object and must reach its members by
                    // reflection themselves.
                    return _property_ == null ? null : _property_;
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public string Command
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("Command", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A null result passes through as null. A non-null result that is not a string
                    // throws InvalidCastException.
                    return _property_ == null ? null : (string)_property_;
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public string KeyString
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("KeyString", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return _property_ == null ? null : (string)_property_;
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public bool Protected
        {
            get
            {
                try
                {
                    // Unboxing to bool has the same strictness as the int properties: a null or
                    // non-bool result throws.
                    return (bool)value.GetType().InvokeMember("Protected", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public WdKeyCategory KeyCategory
        {
            get
            {
                try
                {
                    // The cast happens in two steps: first the object is unboxed to int, then the
                    // int is converted to the enum. A direct enum cast of the boxed int would
                    // throw InvalidCastException. An int with no named member still converts,
                    // without error.
                    return (WdKeyCategory)(int)value.GetType().InvokeMember("KeyCategory", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public int KeyCode
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("KeyCode", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public int KeyCode2
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("KeyCode2", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public string CommandParameter
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("CommandParameter", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return _property_ == null ? null : (string)_property_;
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public object Context
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("Context", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // Context is returned raw, like Parent, because this code gives it no fixed
                    // wrapper type.
                    return _property_ == null ? null : _property_;
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }
    }
}
