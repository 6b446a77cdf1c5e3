/*
 * Wraps a single entry object and forwards each member to it by name with `InvokeMember`.
 * Exceptions from the invoked member reach the caller directly instead of inside
 * `TargetInvocationException`. The entry is held only through `value`, set once and never
 * replaced, and every read queries it again instead of caching.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    
    
    public class OMathAutoCorrectEntry
    {
        
        /// <summary>
        /// The only state. It is `internal` so other wrappers in this assembly can unwrap it.
        /// </summary>
        internal object value;
        
        /// <summary>
        /// A null argument is accepted here and fails on the first member call, at `GetType()`.
        /// </summary>
        public OMathAutoCorrectEntry(object value)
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
        /// Invoked with no arguments. The wrapper keeps its reference afterwards, so later member
        /// calls still go to the same object, and whatever it raises is rethrown unwrapped.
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
        /// Read-only. Unboxed to `int`, so a null or non-`int` result throws instead of converting.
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
        /// The getter casts the result to `string`, so a non-string result throws
        /// `InvalidCastException`. The setter forwards a null name unchanged.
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
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Handled exactly like `Name`, under a different member name, so null passes through in
        /// both directions.
        /// </summary>
        public string Value
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("Value", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
