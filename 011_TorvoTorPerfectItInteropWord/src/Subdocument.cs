/*
 * Wraps one late-bound object and reaches its members by name through Type.InvokeMember. Delete,
 * Split and Open are invoked as methods, and the rest are read or written as properties. Split
 * takes a Range wrapper and passes on the object inside it, while Open and Range hand back new
 * Document and Range wrappers. This lets wrapped objects flow in and out without callers touching
 * the raw references. Name and Path come back as strings, Locked, HasFile and Level as unboxed
 * values, and Parent as a raw object. Each member converts TargetInvocationException into its
 * inner exception and lets every other exception through.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class Subdocument
    {
        /// <summary>
        /// Internal, so other wrappers in the assembly can read it when passing this object as an
        /// argument.
        /// </summary>
        internal object value;

        /// <summary>
        /// No null check: a null argument makes every later member fail in value.GetType() with an
        /// exception the catch blocks do not handle.
        /// </summary>
        public Subdocument(object value)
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
                // The null argument array means no arguments, and any result is discarded.
                value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
    
        }
        public  void Split([MarshalAs(UnmanagedType.Struct), In] Range Range)
        {
            // The Range is unwrapped before the try, so a null Range throws NullReferenceException
            // here without reaching the wrapped object.
            object[] args = { Range.value };
            
            try
            {          
                // The argument array holds one element, the wrapped range object, in the position
                // of the method's single parameter.
                value.GetType().InvokeMember("Split", BindingFlags.InvokeMethod, null, value, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
    
        }
        public  Document Open()
        {
            
            try
            {          
                    // The result is wrapped in a new Document on each call, and a null result is
                    // returned as null.
                    object retval = value.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, value, null);
                
                    return retval != null ? new Document(retval) : null; 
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
                
                        // A new Application wrapper is built per read, and a null result stays
                        // null.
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
                
                        // Returned raw, with no wrapper.
                        return retval != null ? retval : 
                            null; 
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  bool Locked
        {
            get
            {
                
                try
                {          
                        // Unboxing needs a boxed bool exactly. A null result throws
                        // NullReferenceException outside the catch.
                        return (bool)value.GetType().InvokeMember("Locked", BindingFlags.GetProperty, null, value, null);
                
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
                    // In the setter, value is the incoming bool, so the wrapped object has to be
                    // reached through this.value.
                    this.value.GetType().InvokeMember("Locked", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  Range Range
        {
            get
            {
                
                try
                {          
                        object retval = value.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, value, null);
                
                        // A new Range wrapper is built on each read, so wrappers from two reads
                        // are distinct instances.
                        return retval != null ? new Range(retval) : null; 
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  string Name
        {
            get
            {
                
                try
                {          
                        object retval = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);
                
                        // The cast to string throws InvalidCastException if the member returns a
                        // non-string, while null passes through the conditional as null.
                        return retval != null ? (string)retval : null; 
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  string Path
        {
            get
            {
                
                try
                {          
                        object retval = value.GetType().InvokeMember("Path", BindingFlags.GetProperty, null, value, null);
                
                        // Same conversion as Name: a string or null comes back, and anything else
                        // throws InvalidCastException.
                        return retval != null ? (string)retval : null; 
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  bool HasFile
        {
            get
            {
                
                try
                {          
                        // Unboxing needs a boxed bool exactly.
                        return (bool)value.GetType().InvokeMember("HasFile", BindingFlags.GetProperty, null, value, null);
                
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  int Level
        {
            get
            {
                
                try
                {          
                        // Level is read as int here, whereas HeadingStyle.Level unboxes a short; a
                        // boxed short returned here would throw InvalidCastException.
                        return (int)value.GetType().InvokeMember("Level", BindingFlags.GetProperty, null, value, null);
                
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

    }
}
