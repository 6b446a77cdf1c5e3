/*
 * Wraps an untyped scale-effect object and exposes six float members (ByX, ByY, FromX, FromY, ToX
 * and ToY) plus Application and Parent, each reached by name through reflection on the stored
 * object. Getters unbox float results, and setters box the new float into a one-element argument
 * array. The X and Y members are separate calls, so setting both takes two calls, each applied
 * independently. A TargetInvocationException is replaced by its inner exception.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class ScaleEffect
    {
        #pragma warning disable IDE1006
        /// <summary>
        /// The wrapped object that every member dispatches to.
        /// </summary>
        internal System.Object value;
        #pragma warning restore IDE1006

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        { 
            // Returns the wrapped object itself; the Obsolete attribute warns at each use.
            get { return value; }
        }

        public ScaleEffect(System.Object value)
        {
            // Stored without a null check; a null here makes every member throw
            // NullReferenceException at value.GetType().
            this.value = value;
        }

        public Application Application
        {
            get
            {
                try
                {
                    // Builds a fresh Application wrapper on each read; a null result gives null.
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
                    // The parent is returned raw; both branches of the null check return result.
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

        public float ByX
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("ByX", BindingFlags.GetProperty, null, this.value, null);
                    // The unbox requires a boxed float. For example, 1.5f works, while 1.5 boxed
                    // as double throws InvalidCastException, which the catch does not handle.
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
                    // The float is boxed as float into the argument array; this.value is used
                    // because value is the setter's parameter.
                    this.value.GetType().InvokeMember("ByX", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float ByY
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("ByY", BindingFlags.GetProperty, null, this.value, null);
                    // Uses the same strict float unbox as ByX.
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
                    this.value.GetType().InvokeMember("ByY", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float FromX
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("FromX", BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("FromX", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float FromY
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("FromY", BindingFlags.GetProperty, null, this.value, null);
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
                    // No relation between the X and Y values is enforced; each setter sends only
                    // its own value.
                    this.value.GetType().InvokeMember("FromY", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float ToX
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("ToX", BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("ToX", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float ToY
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("ToY", BindingFlags.GetProperty, null, this.value, null);
                    // Follows the same float-unbox rule as the other getters.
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
                    // this.value is the wrapped object and value is the new float; swapping them
                    // would pass the wrong object.
                    this.value.GetType().InvokeMember("ToY", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
