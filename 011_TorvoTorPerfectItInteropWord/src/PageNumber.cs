/*
 * Wraps one late-bound object and forwards four argumentless actions plus its Application,
 * Creator, Parent, Index and Alignment members to it by name through Type.InvokeMember. Nothing is
 * cached, so each call looks up the member again on the wrapped object's runtime type. Errors
 * raised inside the wrapped member arrive as TargetInvocationException and are rethrown as their
 * inner exception. Errors raised before the call, such as those from a null wrapped object, pass
 * through untouched.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class PageNumber
    {
        /// <summary>
        /// Internal, so sibling wrappers can unwrap this object when passing it on.
        /// </summary>
        internal object value;

        public PageNumber(object value)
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
        public  void Select()
        {
            
            try
            {          
                // Select, Copy, Cut and Delete all share this shape: BindingFlags.InvokeMethod
                // with a null argument array, and no return value is read.
                value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
    
        }
        public  void Copy()
        {
            
            try
            {          
                value.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod, null, value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
    
        }
        public  void Cut()
        {
            
            try
            {          
                value.GetType().InvokeMember("Cut", BindingFlags.InvokeMethod, null, value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
    
        }
        public  void Delete()
        {
            
            try
            {          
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
                
                        // A new Application wrapper is built per read, and a null result is
                        // returned as null.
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
                        // Unboxing needs a boxed int exactly. A null result throws
                        // NullReferenceException, which the catch does not handle.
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
                        // Returned raw, with no wrapper around it.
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

        public  int Index
        {
            get
            {
                
                try
                {          
                        // Index is a plain int here, whereas HeaderFooter.Index converts its
                        // result to an enum.
                        return (int)value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, value, null);
                
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  WdPageNumberAlignment Alignment
        {
            get
            {
                
                try
                {          
                        // The result is unboxed to int, then cast to WdPageNumberAlignment. The
                        // cast does not check range, so an unnamed number passes through
                        // unchanged.
                        return (WdPageNumberAlignment)(int)value.GetType().InvokeMember("Alignment", BindingFlags.GetProperty, null, value, null);
                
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
                    // The enum is cast back to int before boxing, so the wrapped object receives a
                    // plain integer. For example, an Alignment whose underlying value is 2 is sent
                    // as the int 2.
                    this.value.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

    }
}
