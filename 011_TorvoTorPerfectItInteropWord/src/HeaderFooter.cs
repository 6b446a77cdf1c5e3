/*
 * Wraps one late-bound object and exposes its members as typed properties. Each property looks up
 * its member by name at run time with Type.InvokeMember on the stored object's runtime type.
 * Object results become new Application, Range, PageNumbers or Shapes wrappers, Parent comes back
 * as a raw object, and int, bool and enum results are unboxed directly. Every accessor catches
 * TargetInvocationException and rethrows its inner exception, so callers see the error raised by
 * the wrapped member instead of the reflection wrapper. No state is kept besides the wrapped
 * reference, so every read goes back to the object.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class HeaderFooter
    {
        /// <summary>
        /// The wrapped object. It is internal so other wrappers in this assembly can read it, as
        /// Subdocument.Split does with Range.value.
        /// </summary>
        internal object value;

        /// <summary>
        /// There is no null check here. A null argument makes every later member fail with
        /// NullReferenceException from value.GetType(), and the catch blocks do not handle it
        /// because they only catch TargetInvocationException.
        /// </summary>
        public HeaderFooter(object value)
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
        public  Application Application
        {
            get
            {
                
                try
                {          
                        // A new Application wrapper is built on every read, so two reads give two
                        // distinct wrapper instances even when they wrap the same object. A null
                        // result stays null instead of being wrapped.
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
                        // The unboxing cast needs the result to be a boxed int exactly. Any other
                        // boxed type throws InvalidCastException, and null throws
                        // NullReferenceException, both outside the catch.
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
                        // Returned as the raw object with no wrapper, so callers must cast or wrap
                        // it themselves.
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

        public  Range Range
        {
            get
            {
                
                try
                {          
                        object retval = value.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, value, null);
                
                        // Like Application, this builds a new Range wrapper on each read, and a
                        // null result is returned as null.
                        return retval != null ? new Range(retval) : null; 
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  WdHeaderFooterIndex Index
        {
            get
            {
                
                try
                {          
                        // The result is converted in two steps: it is unboxed to int, then cast to
                        // the enum. Enum casts do not check range, so a number with no named
                        // WdHeaderFooterIndex member still comes through as that number.
                        return (WdHeaderFooterIndex)(int)value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, value, null);
                
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  bool IsHeader
        {
            get
            {
                
                try
                {          
                        return (bool)value.GetType().InvokeMember("IsHeader", BindingFlags.GetProperty, null, value, null);
                
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  bool Exists
        {
            get
            {
                
                try
                {          
                        return (bool)value.GetType().InvokeMember("Exists", BindingFlags.GetProperty, null, value, null);
                
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
            // Inside a setter, value is the incoming bool, so the wrapped object must be written
            // as this.value. Without the this. qualifier, the member lookup would run on the bool
            // instead.
            set
            {
                
                try
                {          
                    // The bool is boxed into a one-element argument array, which is the form
                    // InvokeMember takes for the new value when setting a property.
                    this.value.GetType().InvokeMember("Exists", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  PageNumbers PageNumbers
        {
            get
            {
                
                try
                {          
                        object retval = value.GetType().InvokeMember("PageNumbers", BindingFlags.GetProperty, null, value, null);
                
                        // A new PageNumbers wrapper is built per read, and a null result is
                        // returned as null.
                        return retval != null ? new PageNumbers(retval) : null; 
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  bool LinkToPrevious
        {
            get
            {
                
                try
                {          
                        return (bool)value.GetType().InvokeMember("LinkToPrevious", BindingFlags.GetProperty, null, value, null);
                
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
                    // Same pattern as the Exists setter: this.value is the target and the incoming
                    // bool is the only argument.
                    this.value.GetType().InvokeMember("LinkToPrevious", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  Shapes Shapes
        {
            get
            {
                
                try
                {          
                        object retval = value.GetType().InvokeMember("Shapes", BindingFlags.GetProperty, null, value, null);
                
                        // A new Shapes wrapper is built per read, and a null result is returned as
                        // null.
                        return retval != null ? new Shapes(retval) : null; 
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

    }
}
