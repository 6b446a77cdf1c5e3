/*
 * Wraps an object held as a plain Object and reads or writes its properties by name through
 * Type.InvokeMember. Recipient lists and enclosures pass through as raw Object values in both
 * directions. Strings come back cast to String, and the date and flag properties are unboxed to
 * DateTime and Boolean. Only Application gets a typed wrapper. Every accessor rethrows the
 * InnerException of a TargetInvocationException so the wrapped object's own error reaches the
 * caller.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;
    
    public class Mailer
    {
        /// <summary>
        /// Every reflective call uses this field as its receiver. The constructor sets it once with
        /// no null check, so a null here makes each accessor throw NullReferenceException.
        /// </summary>
        internal Object value;

        public Mailer(Object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Hands out the raw wrapped object. The attribute raises only a compiler warning, not an
        /// error.
        /// </summary>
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
                    // Each non-null result goes into a new Application, so repeated reads yield
                    // different wrapper instances.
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
                    // Returned as the raw object, and null passes through as null.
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

        public Object BCCRecipients
        {
            get
            {
                try
                {
                    // The recipient object is passed back untouched, so callers receive whatever
                    // type the wrapped object returns and must cast it themselves.
                    Object ret = value.GetType().InvokeMember("BCCRecipients", BindingFlags.GetProperty, null, value, null);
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

            set
            {
                try
                {
                    // Within a setter, the bare name value is the incoming argument and shadows
                    // the field, so this.value is needed to reach the wrapped object. The argument
                    // is sent unchanged, even when it is null.
                    this.value.GetType().InvokeMember("BCCRecipients", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Object CCRecipients
        {
            get
            {
                try
                {
                    Object ret = value.GetType().InvokeMember("CCRecipients", BindingFlags.GetProperty, null, value, null);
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

            set
            {
                try
                {
                    // This follows the same write path as BCCRecipients: whatever Object the
                    // caller supplies is forwarded without conversion or validation.
                    this.value.GetType().InvokeMember("CCRecipients", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Object Recipients
        {
            get
            {
                try
                {
                    Object ret = value.GetType().InvokeMember("Recipients", BindingFlags.GetProperty, null, value, null);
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

            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Recipients", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Object Enclosures
        {
            get
            {
                try
                {
                    // Like the recipient properties, Enclosures is neither wrapped on read nor
                    // converted on write.
                    Object ret = value.GetType().InvokeMember("Enclosures", BindingFlags.GetProperty, null, value, null);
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

            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Enclosures", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public String Sender
        {
            get
            {
                try
                {
                    // Sender is read-only here. A null result returns null, and a non-null result
                    // that is not a String throws InvalidCastException.
                    Object ret = value.GetType().InvokeMember("Sender", BindingFlags.GetProperty, null, value, null);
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

        public DateTime SendDateTime
        {
            get
            {
                try
                {
                    // The result is unboxed directly as DateTime. A null result throws
                    // NullReferenceException instead of returning DateTime.MinValue, and a result
                    // boxed as another type, such as a Double, throws InvalidCastException.
                    return (DateTime)value.GetType().InvokeMember("SendDateTime", BindingFlags.GetProperty, null, value, null);
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public Boolean Received
        {
            get
            {
                try
                {
                    // The result is unboxed directly as Boolean, so it must be a boxed bool. A
                    // boxed integer such as 0 or 1 throws InvalidCastException rather than
                    // converting.
                    return (Boolean)value.GetType().InvokeMember("Received", BindingFlags.GetProperty, null, value, null);
                }
                catch( TargetInvocationException tie )
                {
                    throw tie.InnerException;
                }
            }

        }

        public String Subject
        {
            get
            {
                try
                {
                    // Subject reads null as null and casts anything else to String.
                    Object ret = value.GetType().InvokeMember("Subject", BindingFlags.GetProperty, null, value, null);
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

            set
            {
                try
                {
                    // The caller's string, even a null one, is forwarded unchanged as the single
                    // set argument.
                    this.value.GetType().InvokeMember("Subject", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch( TargetInvocationException tie )
                {
                    // Only TargetInvocationException is unwrapped. Other exceptions from
                    // InvokeMember propagate as thrown.
                    throw tie.InnerException;
                }
            }

        }

    }

}
