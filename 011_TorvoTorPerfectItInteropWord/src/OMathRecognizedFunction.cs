/*
 * Wraps a single recognized-function object and forwards each member to it by name through
 * reflection. Exceptions from the invoked member are rethrown in place of their
 * `TargetInvocationException` wrapper. Only `value` holds state, and each property reads the
 * object again instead of caching.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    
    
    public class OMathRecognizedFunction
    {
        
        /// <summary>
        /// Set once by the constructor, with no null check, and read by every member.
        /// </summary>
        internal object value;
        
        public OMathRecognizedFunction(object value)
        {
            this.value = value;
        }
        
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }
        
        /// <summary>
        /// Takes no arguments. The wrapper stays usable as an object, but later calls still target
        /// the same underlying object.
        /// </summary>
        public void Delete()
        {
            try
            {
                this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        
        public Application Application
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return new Application(value);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        public int Creator
        {
            get
            {
                try
                {
                    return ((int)(this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        public object Parent
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return value;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Unboxed to `int`, so a null result throws `NullReferenceException`.
        /// </summary>
        public int Index
        {
            get
            {
                try
                {
                    return ((int)(this.value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only here. The result is cast to `string`, so a non-string result throws
        /// `InvalidCastException` and a null result comes back as null.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return ((string)(value));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
