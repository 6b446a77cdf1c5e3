/*
 * Reads four properties of a wrapped object by late-bound property gets through Type.InvokeMember.
 * Object results are wrapped in the Application or Style wrapper types, null results come back as
 * null, Creator is unboxed to int, and Parent is returned unwrapped. Exceptions raised by the
 * property are unwrapped from TargetInvocationException and rethrown, as the event wrappers do.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class EmailAuthor
    {
        /// <summary>
        /// Every property reads from this object, so a null value makes each getter throw
        /// NullReferenceException at GetType().
        /// </summary>
        internal object value;

        public EmailAuthor(object value) 
        { 
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        public Application Application
        {
            get
            {
                try 
                { 
                    object value_temp = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null,
                            value,
                            null);
                    // A null result is returned as null rather than as a wrapper around null, so
                    // callers can test the property directly.
                    if (value_temp == null) return null;
                    return new Application(value_temp); 
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public int Creator
        {
            get
            {
                try 
                { 
                    // The result is unboxed straight to int, so a null or non-int result throws
                    // instead of producing a default.
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null,
                            value,
                            null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public object Parent
        {
            get
            {
                try 
                { 
                    // This local is also named value and hides the field, which is why the field
                    // is reached through this.value here.
                    object value = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null,
                            this.value,
                            null);
                    if (value == null) return null;
                    // Parent is handed back as the raw object, not wrapped, so callers must do any
                    // further late binding on it themselves.
                    return value; 
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public Style Style
        {
            get
            {
                try 
                { 
                    object value_temp = value.GetType().InvokeMember("Style", BindingFlags.GetProperty, null,
                            value,
                            null);
                    if (value_temp == null) return null;
                    // Each read builds a new Style wrapper, so two reads return distinct wrapper
                    // instances around whatever the property returns.
                    return new Style(value_temp); 
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
    }
}
