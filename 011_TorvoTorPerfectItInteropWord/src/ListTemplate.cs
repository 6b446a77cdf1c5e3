/*
 * Wraps a late-bound list template object. Properties are read and written by name with
 * Type.InvokeMember, and Convert wraps its result as a new ListTemplate. List reads this class's
 * internal value field when a ListTemplate is passed to its apply and continue methods, so the
 * field must always hold the target object. ListLevels returns a wrapper over the template's
 * levels; errors raised inside the target surface as the inner exception.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ListTemplate
    {
        /// <summary>
        /// The raw template object. List passes it straight to its own late-bound calls when a
        /// ListTemplate is given as an argument.
        /// </summary>
        internal object value;
        /// <summary>
        /// No null check is made; a null template fails on first use or when passed to List.
        /// </summary>
        public ListTemplate(object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }

        public ListTemplate Convert([global::System.Runtime.InteropServices.OptionalAttribute] object Level)
        {
            // If Level is omitted, the slot holds Type.Missing, so exactly one positional argument
            // is always sent.
            object[] _p_ = { Level };
            try
            {
                object _result_ = value.GetType().InvokeMember("Convert", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
                // The result is a fresh wrapper around whatever object the target returns, not
                // this instance; a null result gives null.
                return _result_ == null ? null : new ListTemplate(_result_);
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
                    return _property_ == null ? null : _property_;
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public bool OutlineNumbered
        {
            get
            {
                try
                {
                    // Strict bool unboxing of the result.
                    return (bool)value.GetType().InvokeMember("OutlineNumbered", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
            set
            {
                try
                {
                    // The bool is boxed and sent as the single argument.
                    this.value.GetType().InvokeMember("OutlineNumbered", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public string Name
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A null name reads back as null.
                    return _property_ == null ? null : (string)_property_;
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
            set
            {
                try
                {
                    // this.value is the template and value is the new name; a null name is sent as
                    // null.
                    this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public ListLevels ListLevels
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("ListLevels", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // The levels collection is wrapped fresh on each read, with null for a null
                    // result.
                    return _property_ == null ? null : new ListLevels(_property_);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }
    }
}
