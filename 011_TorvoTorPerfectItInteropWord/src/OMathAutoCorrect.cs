/*
 * Wraps an object and reaches its members by name through reflection's `InvokeMember`. Each call
 * unwraps `TargetInvocationException` to surface the invoked member's own exception. Object-typed
 * results are wrapped in the namespace's classes on each read, with null passed through as null.
 * The stored `value` is the only state, and no result is cached.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    
    
    public class OMathAutoCorrect
    {
        
        /// <summary>
        /// Read directly by every member, and `internal` so other wrappers in the assembly can
        /// unwrap it.
        /// </summary>
        internal object value;
        
        /// <summary>
        /// No null check is done, so a null argument only fails later, when a member calls
        /// `GetType()` on it.
        /// </summary>
        public OMathAutoCorrect(object value)
        {
            this.value = value;
        }
        
        /// <summary>
        /// Returns the raw object, and callers get a compiler warning from the attribute.
        /// </summary>
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }
        
        /// <summary>
        /// Returns null rather than a wrapper around null, which would fail on its first member
        /// call.
        /// </summary>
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
        
        /// <summary>
        /// Unboxed to `int`, so a null or differently typed result throws instead of converting.
        /// </summary>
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
        
        /// <summary>
        /// Returned unwrapped, so callers must check its runtime type themselves.
        /// </summary>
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
        /// Unboxed to `bool` on read, where a null result throws. On write, the value is boxed into
        /// the single-element array that `SetProperty` needs.
        /// </summary>
        public bool ReplaceText
        {
            get
            {
                try
                {
                    return ((bool)(this.value.GetType().InvokeMember("ReplaceText", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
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
                    this.value.GetType().InvokeMember("ReplaceText", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same `bool` handling as `ReplaceText`, under a different member name.
        /// </summary>
        public bool UseOutsideOMath
        {
            get
            {
                try
                {
                    return ((bool)(this.value.GetType().InvokeMember("UseOutsideOMath", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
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
                    this.value.GetType().InvokeMember("UseOutsideOMath", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Creates a new entries wrapper on every read, so two reads give distinct wrapper
        /// instances.
        /// </summary>
        public OMathAutoCorrectEntries Entries
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("Entries", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return new OMathAutoCorrectEntries(value);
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
        /// Wrapped like `Entries`, with null passed through as null.
        /// </summary>
        public OMathRecognizedFunctions Functions
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("Functions", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return new OMathRecognizedFunctions(value);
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
