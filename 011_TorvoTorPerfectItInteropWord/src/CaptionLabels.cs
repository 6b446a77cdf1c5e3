/*
 * Wraps an untyped collection object and forwards each call to it by member name through
 * reflection, converting what comes back into CaptionLabel or Application wrappers or unboxed
 * ints. Add is the only member here that changes the collection. It sends the label name through
 * and wraps the new item unless nothing was returned. Each call that sits inside a try unwraps
 * TargetInvocationException, so the exception thrown by the wrapped object reaches the caller
 * directly.
 */
namespace TorvoTor.PerfectIt.Interop.Word

{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;

    /// <summary>
    /// A wrapper for the Microsoft.Office.Interop.Word.CaptionLabels type
    /// </summary>
    public class CaptionLabels :
        System.Collections.Generic.IEnumerable<CaptionLabel>
               
    {
        /// <summary>
        /// The untyped collection object that all calls are forwarded to. It is set only by the
        /// constructor.
        /// </summary>
        internal object value = null;

        public System.Collections.Generic.IEnumerator<CaptionLabel> GetEnumerator()
        {
            // The object returned by the wrapped collection's GetEnumerator is cast to the
            // non-generic IEnumerator and handed to CaptionLabelEnumerator. Failures are not
            // unwrapped here because there is no try.
            return new CaptionLabelEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember(
                "GetEnumerator",
                BindingFlags.InvokeMethod,
                null,
                value,
                null));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Stores whatever reference it is given. Nothing is validated until a member is first
        /// used.
        /// </summary>
        public CaptionLabels(object value)
        {
            this.value = value;
        }
        
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        /// <summary>
        /// Passes the name as the single positional argument of the wrapped Add. A null name is
        /// forwarded as null, and the wrapped object decides what that means.
        /// </summary>
        public CaptionLabel Add([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Name)
        { 
            try
            {
                object result = value.GetType().InvokeMember(
                    "Add",
                    BindingFlags.InvokeMethod,
                    null,
                    value,
                    new object[] { Name });            if (result != null)
                {
                    // A non-null result becomes a CaptionLabel wrapper. If the call returns null,
                    // Add returns null instead of a wrapper around nothing.
                    return new CaptionLabel(result);
                }
                return null;
            }
            catch (TargetInvocationException ex)
            {
                // Unwrapping here means callers see the exception from the wrapped Add itself, for
                // example a rejected name, rather than TargetInvocationException.
                throw ex.InnerException;
            }
        }

        public Application Application
        { 
            get
            {
                try
                {
                    object result = value.GetType().InvokeMember(
                        "Application",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (result != null)
                    {
                        // The result is wrapped only when present. A missing Application yields
                        // null.
                        return new Application(result);
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int Creator
        { 
            get
            {
                try
                {
                    // Creator must come back as a boxed int. Any other boxed type fails the cast
                    // with InvalidCastException.
                    return (int)value.GetType().InvokeMember(
                        "Creator",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException ex)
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
                    object result = value.GetType().InvokeMember(
                        "Parent",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    if (result != null)
                    {
                        // Parent is returned as the raw object, so callers that need a typed view
                        // must wrap it themselves.
                        return result;
                    }
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int Count
        { 
            get
            {
                try
                {
                    // Count is read fresh from the wrapped object on every access and is not
                    // cached, so it reflects additions made through Add.
                    return (int)value.GetType().InvokeMember(
                        "Count",
                        BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public CaptionLabel this[int i]
        { 
            get
            {
                try
                {
                    // Forwards i untouched to Item. Whatever Item returns, including null, is
                    // passed to the CaptionLabel constructor.
                    return new CaptionLabel(value.GetType().InvokeMember(
                        "Item",
                        BindingFlags.InvokeMethod,
                        null,
                        this.value,
                        new object[] { i }));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
