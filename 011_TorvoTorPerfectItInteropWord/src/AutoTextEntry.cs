/*
 * Exposes a late-bound object through typed C# members. Every call goes through Type.InvokeMember
 * on the stored reference, and the raw result becomes a Range or Application wrapper, a string, or
 * an unboxed int. Only the wrapped reference is kept, so each read makes a fresh call and each
 * object-typed result gets a new wrapper. Reflection reports a failure inside the invoked member
 * as TargetInvocationException, and every member rethrows its inner exception so callers see the
 * member's own error type.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Reflection;

#pragma warning disable 1591

    public  class AutoTextEntry
    {
        /// <summary>
        /// Raw object that every member calls into. It is not checked for null, so a null here
        /// makes the first member call throw NullReferenceException from GetType.
        /// </summary>
        internal object value;

        public AutoTextEntry(object value)
        {
            // Stored as given; the constructor neither checks the object nor queries any of its
            // members.
            this.value = value;
        }

        /// <summary>
        /// Returns the same reference the wrapper uses, so changes made through it are visible
        /// through this wrapper too. Uses are flagged by the Obsolete attribute.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        public void Delete()
        {
            try
            {
                // A null argument array invokes Delete with no arguments. The wrapper keeps its
                // reference afterwards, and nothing here marks it as deleted.
                this.value.GetType().InvokeMember(
                    "Delete", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                // Only failures raised inside the invoked member are unwrapped here. Exceptions
                // thrown by InvokeMember itself, before the member runs, are not caught and reach
                // the caller unchanged.
                throw ex.InnerException;
            }
        }

        public Range Insert(
            [In(), MarshalAs(UnmanagedType.Struct)]
            Range Where,
            [In(), Optional(), MarshalAs(UnmanagedType.Struct)]
            object RichText)
        {
            // The target receives the object held inside Where, not the Range wrapper, followed by
            // RichText as given. Where.value is read before the try block, so a null Where throws
            // NullReferenceException directly to the caller.
            object[] parameters = new object[] { Where.value, RichText };
            try
            {
                object val = this.value.GetType().InvokeMember(
                    "Insert", BindingFlags.InvokeMethod, null, this.value, parameters);
                // A null result stays null. Any other result is wrapped in a new Range, so two
                // Insert calls never return the same Range instance.
                return val == null ? null : new Range(val);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "Application", BindingFlags.GetProperty, null, this.value, null);
                    return val == null ? null : new Application(val);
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
                    // The cast unboxes directly, so the member must return a boxed int. A null
                    // result throws NullReferenceException, and another numeric type such as a
                    // boxed short throws InvalidCastException instead of converting.
                    return (int)this.value.GetType().InvokeMember(
                        "Creator", BindingFlags.GetProperty, null, this.value, null);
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
                    object val = this.value.GetType().InvokeMember(
                        "Parent", BindingFlags.GetProperty, null, this.value, null);
                    // Both branches of the conditional yield val, so Parent returns the raw
                    // object, or null, without wrapping it; callers must cast it themselves.
                    return val == null ? null : val;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int Index
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember(
                        "Index", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public string Name
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "Name", BindingFlags.GetProperty, null, this.value, null);
                    // Null passes through as null. A non-string result throws InvalidCastException
                    // rather than being converted with ToString.
                    return val == null ? null : (string)val;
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
                    // The new string goes in a one-element argument array. A null is forwarded as
                    // is.
                    this.value.GetType().InvokeMember(
                        "Name", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public string StyleName
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "StyleName", BindingFlags.GetProperty, null, this.value, null);
                    return val == null ? null : (string)val;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public string Value
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "Value", BindingFlags.GetProperty, null, this.value, null);
                    return val == null ? null : (string)val;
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
                    this.value.GetType().InvokeMember(
                        "Value", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }

#pragma warning restore 1591
}
