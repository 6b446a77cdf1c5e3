/*
 * Wraps an untyped property-effect object and reaches its members by name through reflection.
 * Property is exchanged as an int cast to and from MsoAnimProperty, and Points is wrapped in a new
 * AnimationPoints. From and To pass untyped values both ways. Every TargetInvocationException is
 * unwrapped to its inner exception.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class PropertyEffect
    {
        #pragma warning disable IDE1006
        /// <summary>
        /// The wrapped object; all members dispatch to it, and it is never replaced after
        /// construction.
        /// </summary>
        internal System.Object value;
        #pragma warning restore IDE1006

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        { 
            get { return value; }
        }

        public PropertyEffect(System.Object value)
        {
            this.value = value;
        }

        public Application Application
        {
            get
            {
                try
                {
                    // Builds a fresh Application wrapper on each read, or returns null.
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

        public MsoAnimProperty Property
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("Property", BindingFlags.GetProperty, null, this.value, null);
                    // The result is unboxed as int and then cast. An int with no named
                    // MsoAnimProperty member still converts without error.
                    return (MsoAnimProperty)(int)result;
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
                    // Sends the enum's int value, the same form the getter expects to read back.
                    this.value.GetType().InvokeMember("Property", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public AnimationPoints Points
        {
            get
            {
                try
                {
                    // Builds a new AnimationPoints wrapper on each read, or returns null when the
                    // member returns null.
                    System.Object result = value.GetType().InvokeMember("Points", BindingFlags.GetProperty, null, this.value, null);
                    if (result != null)
                        return new AnimationPoints(result);
                    else
                        return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public System.Object From
        {
            get
            {
                try
                {
                    // Returned as is, with no conversion; callers cast to the type they expect.
                    System.Object result = value.GetType().InvokeMember("From", BindingFlags.GetProperty, null, this.value, null);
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
                    // The object is passed through unconverted and its type is not checked here,
                    // so a mismatch surfaces only from the call itself.
                    this.value.GetType().InvokeMember("From", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public System.Object To
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("To", BindingFlags.GetProperty, null, this.value, null);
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
                    // Uses the same untyped pass-through as From.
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
