/*
 * Gives typed .NET access to a collection object that is held only as an untyped reference,
 * reaching each member by name through late-bound reflection calls on it. The constructor stores
 * the reference in value. The enumerator, the properties and the indexer then call
 * value.GetType().InvokeMember. Scalars come back unboxed, and returned objects are wrapped in
 * AutoCaption or Application wrappers. Reflection reports failures of the invoked member as
 * TargetInvocationException, and most members unwrap it so that callers see the underlying
 * exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word

{
    using System;
    using System.Reflection;

    /// <summary>
    /// A wrapper for the Microsoft.Office.Interop.Word.AutoCaptions type
    /// </summary>
    public class AutoCaptions :
        System.Collections.Generic.IEnumerable<AutoCaption>
               
    {
        /// <summary>
        /// The wrapped collection object that every member is invoked on by name. It is internal so
        /// that code elsewhere in the assembly can read it and pass it back as an argument, as
        /// Indexes does with Range.value.
        /// </summary>
        internal object value = null;

        /// <summary>
        /// Asks the wrapped object for its own enumerator and hands it to AutoCaptionEnumerator.
        /// This call sits outside any try, so a failure here reaches the caller as
        /// TargetInvocationException. A returned object that is not an IEnumerator throws
        /// InvalidCastException.
        /// </summary>
        public System.Collections.Generic.IEnumerator<AutoCaption> GetEnumerator()
        {
            return new AutoCaptionEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember(
                "GetEnumerator",
                BindingFlags.InvokeMethod,
                null,
                value,
                null));
        }

        /// <summary>
        /// Callers that use the non-generic IEnumerable are routed to the typed enumerator above,
        /// so both paths start from the same wrapper.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Keeps the reference as given, without checking it. A null value only fails later, with
        /// NullReferenceException on the first member call.
        /// </summary>
        public AutoCaptions(object value)
        {
            this.value = value;
        }
        
        /// <summary>
        /// Hands out the raw wrapped object for work the typed members do not cover. The Obsolete
        /// attribute makes each use of it a compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        public void CancelAutoInsert()
        {
            try
            {
                value.GetType().InvokeMember(
                    "CancelAutoInsert",
                    BindingFlags.InvokeMethod,
                    null,
                    value,
                    null);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the exception raised by the invoked member itself instead of
                // reflection's wrapper, so callers can catch it by its own type.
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
                        // Only a non-null result is wrapped, so callers get null rather than an
                        // Application around null.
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
                    // Unboxes the returned object. Anything other than a boxed int throws
                    // InvalidCastException, which the handler below does not catch.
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
                        // Parent is handed back as the raw object with no wrapper type, and a null
                        // result stays null.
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

        public AutoCaption this[int i]
        { 
            get
            {
                try
                {
                    // The index is passed unchanged to the wrapped object's Item method, so that
                    // method's numbering and range checks apply. The result is wrapped without a
                    // null check.
                    return new AutoCaption(value.GetType().InvokeMember(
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
