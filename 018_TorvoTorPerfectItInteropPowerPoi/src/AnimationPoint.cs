/*
 * Wraps an untyped animation-point object and reads or writes its members by name through
 * reflection, using the same pattern as the other wrappers in this namespace. Each member
 * dispatches on the stored object, converts the result, and rethrows the inner exception of a
 * TargetInvocationException. Time is unboxed as float, Formula is cast to string, and Value and
 * Parent pass through untyped.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class AnimationPoint
    {
        #pragma warning disable IDE1006
        /// <summary>
        /// The wrapped object; it is set by the constructor and every member dispatches to it.
        /// </summary>
        internal System.Object value;
        #pragma warning restore IDE1006

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        { 
            get { return value; }
        }

        public AnimationPoint(System.Object value)
        {
            this.value = value;
        }

        public void Delete()
        {
            try
            {
                // Delete is invoked with no arguments. The wrapper keeps its reference afterwards,
                // so later calls still dispatch to the same object.
                value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex) 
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
                    // A new Application wrapper is built on each read; a null result stays null.
                    System.Object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new Application(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public System.Object Parent
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return result;
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float Time
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("Time", BindingFlags.GetProperty, null, this.value, null);
                    // The result must be exactly a boxed float. A boxed double or int is not
                    // converted by this unbox and throws InvalidCastException, which is not
                    // caught.
                    return (float)result;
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
                    // this.value is the wrapped object; the bare value is the new float, boxed
                    // into the argument array.
                    this.value.GetType().InvokeMember("Time", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public System.Object Value
        {
            get
            {
                try
                {
                    // Returns whatever object the call produced, with no conversion, so callers
                    // must cast it themselves.
                    System.Object result = value.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return result;
                    else
                        return null;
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
                    // Any object, null included, is passed through as the single argument without
                    // conversion.
                    this.value.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public /* string */ System.String Formula
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("Formula", BindingFlags.GetProperty, null, this.value, null);
                    // The cast throws InvalidCastException if the member returns a non-string; a
                    // null result is returned as null.
                    if (result != null)
                        return (System.String)result;
                    else
                        return null;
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
                    // A null string is passed through as the argument unchanged.
                    this.value.GetType().InvokeMember("Formula", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
