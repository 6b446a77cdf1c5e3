/*
 * Exposes two Boolean settings of an untyped object, getting and setting each by name through
 * reflection. A TargetInvocationException is unwrapped so callers see the wrapped member's own
 * exception.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class AutoCorrect
    {
        #pragma warning disable IDE1006
        /// <summary>
        /// The wrapped object; it is assigned once in the constructor and read by both properties.
        /// </summary>
        internal System.Object value;
        #pragma warning restore IDE1006

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        { 
            get { return value; }
        }

        public AutoCorrect(System.Object value)
        {
            this.value = value;
        }

        public /* bool */ System.Boolean DisplayAutoCorrectOptions
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("DisplayAutoCorrectOptions", BindingFlags.GetProperty, null, this.value, null);
                    // Unboxes directly to bool, so a null result throws NullReferenceException and
                    // a non-bool result throws InvalidCastException; neither is caught here.
                    return (System.Boolean)result;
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
                    // The new bool is boxed into the argument array; this.value names the wrapped
                    // object because value is the setter's parameter.
                    this.value.GetType().InvokeMember("DisplayAutoCorrectOptions", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public /* bool */ System.Boolean DisplayAutoLayoutOptions
        {
            get
            {
                try
                {
                    System.Object result = value.GetType().InvokeMember("DisplayAutoLayoutOptions", BindingFlags.GetProperty, null, this.value, null);
                    // Uses the same strict bool unbox as DisplayAutoCorrectOptions.
                    return (System.Boolean)result;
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
                    // Sends the bool unchanged as the only argument.
                    this.value.GetType().InvokeMember("DisplayAutoLayoutOptions", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
