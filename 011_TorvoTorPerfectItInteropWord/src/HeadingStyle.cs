/*
 * Wraps one late-bound object and reaches its Delete method and its Application, Creator, Parent,
 * Style and Level members by name through Type.InvokeMember. Object results are wrapped or
 * returned raw, value results are unboxed, and a TargetInvocationException is replaced by its
 * inner exception. Two properties write the same underlying Style member. Style sends the object
 * held inside a Style wrapper, while PredefinedStyle sends whatever object it is given, unchanged.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class HeadingStyle
    {
        /// <summary>
        /// Internal, so other wrappers in the assembly can read the wrapped object directly.
        /// </summary>
        internal object value;

        public HeadingStyle(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }
        public  void Delete()
        {
            
            try
            {          
                // The argument array is null, so the member is invoked with no arguments and any
                // result it returns is discarded.
                value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
    
        }

        public  Application Application
        {
            get
            {
                
                try
                {          
                        object retval = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                
                        return retval != null ? new Application(retval) : null; 
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  int Creator
        {
            get
            {
                
                try
                {          
                        return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  object Parent
        {
            get
            {
                
                try
                {          
                        object retval = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                
                        return retval != null ? retval : 
                            null; 
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        /// <summary>
        /// This property is set-only; reading the current style goes through Style instead. No
        /// unwrapping happens, so callers must pass the raw value and not a Style wrapper.
        /// </summary>
        public object PredefinedStyle
        {
            set
            {

                try
                {
                    // Targets the member named Style, the same one the Style property reads and
                    // writes.
                    this.value.GetType().InvokeMember("Style", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }

            }
        }

        public  Style Style
        {
            get
            {
                
                try
                {          
                        object retval = value.GetType().InvokeMember("Style", BindingFlags.GetProperty, null, value, null);
                
                        // A new Style wrapper is built on every read, and a null result stays
                        // null.
                        return retval != null ? new Style(retval) : null; 
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
            set
            {
                
                try
                {          
                    // The Style argument is unwrapped through its internal field. A null Style
                    // throws NullReferenceException here, which the catch does not handle, and
                    // nothing is sent to the wrapped object.
                    this.value.GetType().InvokeMember("Style", BindingFlags.SetProperty, null, this.value, new object[] { value.value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  short Level
        {
            get
            {
                
                try
                {          
                        // The unboxing cast needs a boxed short exactly. A boxed int, for example,
                        // throws InvalidCastException.
                        return (short)value.GetType().InvokeMember("Level", BindingFlags.GetProperty, null, value, null);
                
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
            set
            {
                
                try
                {          
                    // The short is boxed as a short, so the wrapped object receives a 16-bit
                    // value.
                    this.value.GetType().InvokeMember("Level", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

    }
}
