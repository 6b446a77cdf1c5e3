/*
 * Wraps an untyped rotation-effect object with three float members, By, From and To, each read and
 * written by name through reflection, plus Application and Parent getters. A
 * TargetInvocationException from any call is replaced by its inner exception.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class RotationEffect
    {
        #pragma warning disable IDE1006
        /// <summary>
        /// The wrapped object; it is set only in the constructor, which accepts null without
        /// complaint.
        /// </summary>
        internal System.Object value;
        #pragma warning restore IDE1006

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        { 
            get { return value; }
        }

        public RotationEffect(System.Object value)
        {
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
                    // The parent is returned raw, without a wrapper.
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

        public float By
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("By", BindingFlags.GetProperty, null, this.value, null);
                    // The unbox requires exactly a boxed float. A null result gives
                    // NullReferenceException and any other numeric type gives
                    // InvalidCastException; neither is caught.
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
                    // The new float is boxed and sent without range checking; for example, 720 or
                    // -90 is passed as is.
                    this.value.GetType().InvokeMember("By", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float From
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("From", BindingFlags.GetProperty, null, this.value, null);
                    // Uses the same strict float unbox as By.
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
                    this.value.GetType().InvokeMember("From", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public float To
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("To", BindingFlags.GetProperty, null, this.value, null);
                    // Uses the same unbox; each of the three rotation values is fetched by its own
                    // call.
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
                    // this.value is the wrapped object; value is the new float.
                    this.value.GetType().InvokeMember("To", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
