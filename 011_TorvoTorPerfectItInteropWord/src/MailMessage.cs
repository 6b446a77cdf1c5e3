/*
 * Wraps an object held as a plain Object and forwards eleven parameterless methods and three
 * property reads to it by name through Type.InvokeMember. Each method sends a null argument array
 * and discards whatever the member returns, so these calls carry no data back to the caller.
 * Errors raised inside the wrapped member arrive as TargetInvocationException and are rethrown as
 * their InnerException.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;
    
    public class MailMessage
    {
        /// <summary>
        /// Every call in this class uses this field as its receiver. The constructor assigns it
        /// without a null check.
        /// </summary>
        internal Object value;

        public MailMessage(Object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the raw wrapped reference. The Obsolete attribute only raises a compile warning
        /// at call sites.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject
        {
            get { return value; }
        }

        public void CheckName()
        {
            try
            {
                // Passing null as the argument array calls the member with no arguments, and the
                // member's return value, if any, is dropped.
                value.GetType().InvokeMember("CheckName", BindingFlags.InvokeMethod, null, value, null);
            }
            catch( TargetInvocationException tie )
            {
                // Rethrowing InnerException lets callers catch the wrapped object's exception type
                // directly. The rethrow starts that exception's stack trace over at this point.
                throw tie.InnerException;
            }
        }

        public void Delete()
        {
            try
            {
                // After Delete, this wrapper still holds the same reference, and later calls go to
                // that object in whatever state Delete left it.
                value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
            }
            catch( TargetInvocationException tie )
            {
                throw tie.InnerException;
            }
        }

        public void DisplayMoveDialog()
        {
            try
            {
                value.GetType().InvokeMember("DisplayMoveDialog", BindingFlags.InvokeMethod, null, value, null);
            }
            catch( TargetInvocationException tie )
            {
                throw tie.InnerException;
            }
        }

        public void DisplayProperties()
        {
            try
            {
                value.GetType().InvokeMember("DisplayProperties", BindingFlags.InvokeMethod, null, value, null);
            }
            catch( TargetInvocationException tie )
            {
                throw tie.InnerException;
            }
        }

        public void DisplaySelectNamesDialog()
        {
            try
            {
                value.GetType().InvokeMember("DisplaySelectNamesDialog", BindingFlags.InvokeMethod, null, value, null);
            }
            catch( TargetInvocationException tie )
            {
                throw tie.InnerException;
            }
        }

        public void Forward()
        {
            try
            {
                // Forward, Reply and ReplyAll all follow the same no-argument pattern, so nothing
                // they return is passed back to the caller.
                value.GetType().InvokeMember("Forward", BindingFlags.InvokeMethod, null, value, null);
            }
            catch( TargetInvocationException tie )
            {
                throw tie.InnerException;
            }
        }

        public void GoToNext()
        {
            try
            {
                // GoToNext and GoToPrevious change nothing in this wrapper; value still refers to
                // the same object after either call.
                value.GetType().InvokeMember("GoToNext", BindingFlags.InvokeMethod, null, value, null);
            }
            catch( TargetInvocationException tie )
            {
                throw tie.InnerException;
            }
        }

        public void GoToPrevious()
        {
            try
            {
                value.GetType().InvokeMember("GoToPrevious", BindingFlags.InvokeMethod, null, value, null);
            }
            catch( TargetInvocationException tie )
            {
                throw tie.InnerException;
            }
        }

        public void Reply()
        {
            try
            {
                value.GetType().InvokeMember("Reply", BindingFlags.InvokeMethod, null, value, null);
            }
            catch( TargetInvocationException tie )
            {
                throw tie.InnerException;
            }
        }

        public void ReplyAll()
        {
            try
            {
                value.GetType().InvokeMember("ReplyAll", BindingFlags.InvokeMethod, null, value, null);
            }
            catch( TargetInvocationException tie )
            {
                throw tie.InnerException;
            }
        }

        public void ToggleHeader()
        {
            try
            {
                // Like every method here, ToggleHeader returns no result, and only exceptions
                // reach the caller.
                value.GetType().InvokeMember("ToggleHeader", BindingFlags.InvokeMethod, null, value, null);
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
                    // A non-null Application is wrapped anew on each read, and null is returned
                    // unwrapped.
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
                    // The result is unboxed as Int32. A null result throws NullReferenceException,
                    // and a boxed value of another numeric type throws InvalidCastException.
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
                    // Returned raw and unwrapped, unlike Application.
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

    }

}
