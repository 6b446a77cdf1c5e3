/*
 * Wraps an object held as a plain Object, calling its Delete method and reading its Application,
 * Creator, Parent, Index and Name properties by name through Type.InvokeMember. Each member
 * rethrows the InnerException of any TargetInvocationException, so the wrapped object's own error
 * reaches the caller.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;
    
    public class HangulAndAlphabetException
    {
        /// <summary>
        /// The constructor sets this without a null check. Every member reflects on its runtime
        /// type.
        /// </summary>
        internal Object value;

        public HangulAndAlphabetException(Object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject
        {
            get { return value; }
        }

        public void Delete()
        {
            try
            {
                // Delete passes a null argument array, so the member is called with no arguments.
                // The wrapper keeps its reference afterwards, and what later calls do depends on
                // the wrapped object.
                value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
            }
            catch( TargetInvocationException tie )
            {
                throw tie.InnerException;
            }
        }

        public TorvoTor.PerfectIt.Interop.Word.Application Application
        {
            get
            {
                try
                {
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
                    // Parent is returned as the raw object, not wrapped like Application.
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

        public Int32 Index
        {
            get
            {
                try
                {
                    // The result is unboxed directly to Int32, so a null or differently typed
                    // result throws instead of yielding zero.
                    return (Int32)value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, value, null);
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }
        }

        public String Name
        {
            get
            {
                try
                {
                    // A null result is returned as null. A non-null result that is not a String
                    // throws InvalidCastException at the cast, because no conversion is attempted.
                    Object ret = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);
                    if( ret != null )
                        return (String)ret;
                    else
                        return null;
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

    }

}
