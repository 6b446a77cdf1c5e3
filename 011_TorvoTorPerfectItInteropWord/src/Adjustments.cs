/*
 * Wraps an object held as a plain Object and reads four of its properties by name through
 * Type.InvokeMember, so no compile-time interface for the wrapped object is needed. Each getter
 * unwraps TargetInvocationException so that callers see the exception the wrapped member raised.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;
    
    public class Adjustments
    {
        /// <summary>
        /// Every reflective call targets this field. The constructor stores it without a null
        /// check, so a null here makes each member throw NullReferenceException from
        /// value.GetType().
        /// </summary>
        internal Object value;

        public Adjustments(Object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject
        {
            get { return value; }
        }

        public TorvoTor.PerfectIt.Interop.Word.Application Application
        {
            get
            {
                try
                {
                    // A non-null result is wrapped in a new Application on each read, so two reads
                    // give distinct wrapper instances. A null result stays null.
                    Object ret = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    if( ret != null )
                        return new TorvoTor.PerfectIt.Interop.Word.Application(ret);
                    else
                        return null;
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }
        }

        public Int32 Creator
        {
            get
            {
                try
                {
                    return (Int32)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }
        }

        public Object Parent
        {
            get
            {
                try
                {
                    Object ret = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if( ret != null )
                        return ret;
                    else
                        return null;
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }
        }

        public Int32 Count
        {
            get
            {
                try
                {
                    // The result is unboxed straight to Int32. A null result throws
                    // NullReferenceException, and a boxed value of another numeric type throws
                    // InvalidCastException.
                    return (Int32)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }
        }

    }

}
