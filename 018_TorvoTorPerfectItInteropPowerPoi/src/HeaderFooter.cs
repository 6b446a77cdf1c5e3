/*
 * Wraps a late-bound header or footer object and exposes its visibility, text and date-time format
 * settings as typed properties. Each accessor calls the wrapped object's member of the same name
 * through Type.InvokeMember. Any TargetInvocationException is unwrapped, and its inner exception
 * is thrown again. Application comes back wrapped, Parent as a raw object and Text as a string or
 * null, and the PpDateTimeFormat setter sends its value as an int.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class HeaderFooter
    {
        /// <summary>
        /// The object each property forwards to. It is internal, so other code in the assembly can
        /// reach it, and only the constructor assigns it.
        /// </summary>
        internal object value;
        /// <summary>
        /// Accepts any object, including null, without checks. With null, every property would
        /// throw NullReferenceException at value.GetType().
        /// </summary>
        public HeaderFooter(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the raw wrapped object. The Obsolete attribute gives a compile warning at each
        /// use.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }

        public Application Application
        {
            get
            {
                try
                {
                    // Creates a new Application wrapper on every read whose result is non-null,
                    // and returns null unchanged.
                    object returnObject = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
                    if (returnObject != null)
                        return new Application(returnObject);
                    else
                        return null;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    // Returns the parent exactly as the target gives it, with no wrapper class
                    // applied.
                    object returnObject = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
                    if (returnObject != null)
                        return returnObject;
                    else
                        return null;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState Visible
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // this.value is needed because value inside a setter means the assigned
                    // MsoTriState. The enum is boxed and sent without conversion to int.
                    this.value.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public string Text
        {
            get
            {
                try
                {
                    // A non-null result is cast to string, so a non-string return would throw
                    // InvalidCastException outside the catch. A null result is returned as null,
                    // not as an empty string.
                    object returnObject = value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
                    if (returnObject != null)
                        return (string)returnObject;
                    else
                        return null;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The string is forwarded as given, null included; whatever the target does
                    // with it decides the outcome.
                    this.value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState UseFormat
        {
            get
            {
                try
                {
                    // Unboxes the returned tri-state. Only a boxed value that matches
                    // MsoTriState's underlying type casts cleanly.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("UseFormat", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("UseFormat", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public PpDateTimeFormat Format
        {
            get
            {
                try
                {
                    // The getter unboxes straight to PpDateTimeFormat, whereas the setter below
                    // converts the enum to int before sending it.
                    return (PpDateTimeFormat)value.GetType().InvokeMember("Format", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Casting to int means the target receives a plain integer. An undefined enum
                    // value would be passed along unchecked.
                    this.value.GetType().InvokeMember("Format", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value })
                        ;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
