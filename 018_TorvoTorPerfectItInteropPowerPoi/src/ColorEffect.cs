/*
 * Wraps an untyped color-effect object and exposes its members through late-bound reflection
 * calls. The By, From and To getters each return the named member wrapped in a new ColorFormat, or
 * null when the member returns null. This wrapper has no setters. A TargetInvocationException is
 * unwrapped to its inner exception.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class ColorEffect
    {
        #pragma warning disable IDE1006
        /// <summary>
        /// The wrapped object that every getter dispatches to; the constructor stores it without a
        /// null check.
        /// </summary>
        internal System.Object value;
        #pragma warning restore IDE1006

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        { 
            get { return value; }
        }

        public ColorEffect(System.Object value)
        {
            this.value = value;
        }

        public Application Application
        {
            get
            {
                try
                {
                    // Returns a fresh Application wrapper on each read, or null when the member
                    // returns null.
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
                    // Returned unwrapped; both branches of the null check return result.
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

        public ColorFormat By
        {
            get
            {
                try
                {
                    // Each read creates a new ColorFormat around the returned object, so comparing
                    // two reads by reference gives false even when they wrap the same underlying
                    // object.
                    System.Object result = value.GetType().InvokeMember("By", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new ColorFormat(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public ColorFormat From
        {
            get
            {
                try
                {
                    // Uses the same wrapping rule as By.
                    System.Object result = value.GetType().InvokeMember("From", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new ColorFormat(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public ColorFormat To
        {
            get
            {
                try
                {
                    // Uses the same rule; a null result returns null rather than a wrapper around
                    // null.
                    System.Object result = value.GetType().InvokeMember("To", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new ColorFormat(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
