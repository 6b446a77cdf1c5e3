/*
 * Wraps a late-bound list gallery object. Reset calls the target's Reset with an index. The
 * getters read properties by name through Type.InvokeMember: ListTemplates and Application are
 * wrapped, and Parent is returned raw. A failure inside the target surfaces as the inner exception
 * of the reflection call, and a null object result surfaces as null.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ListGallery
    {
        /// <summary>
        /// The gallery object behind the wrapper; other wrappers in the assembly may read it to
        /// unwrap.
        /// </summary>
        internal object value;
        public ListGallery(object value)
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

        public void Reset(int Index)
        {
            // The index is boxed as given. There is no range check here, so an invalid index is
            // reported only through the target's own exception.
            object[] _p_ = { Index };
            try
            {
                value.GetType().InvokeMember("Reset", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
            }
            catch (System.Reflection.TargetInvocationException _e_)
            {
                throw _e_.InnerException;
            }
        }

        public ListTemplates ListTemplates
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("ListTemplates", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A new ListTemplates wrapper is built on every read; a null result gives
                    // null.
                    return _property_ == null ? null : new ListTemplates(_property_);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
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
                    // The result must be a boxed int; anything else fails the unboxing cast.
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
                    // Parent is handed back unwrapped.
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
