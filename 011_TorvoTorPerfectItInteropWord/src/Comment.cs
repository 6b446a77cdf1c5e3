/*
 * Exposes a late-bound comment object through typed C# members. Methods pass their name to
 * InvokeMember with InvokeMethod, and properties use GetProperty or SetProperty. Object results
 * are wrapped in Range, Comment, CoAuthor, Comments or Application; strings are cast; bools, ints
 * and DateTime are unboxed. Ancestor and Replies let callers walk from one comment to related
 * comments, and each step wraps a fresh raw object. Any failure inside the target is rethrown as
 * the inner exception of the TargetInvocationException, never as the reflection wrapper.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Reflection;

#pragma warning disable 1591

    public  class Comment
    {
        /// <summary>
        /// Raw comment object that every member invokes on. No null check exists, so a null makes
        /// each call fail with NullReferenceException.
        /// </summary>
        internal object value;

        public Comment(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// The returned reference is the one held in value, so it shares all state with this
        /// wrapper. Uses are flagged by the Obsolete attribute.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        public void Delete()
        {
            try
            {
                // Invoked with no arguments. After the call the wrapper still holds its reference;
                // later member calls still go to that object.
                this.value.GetType().InvokeMember(
                    "Delete", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Edit()
        {
            try
            {
                // Like Delete, Edit passes a null argument array and discards any return value.
                this.value.GetType().InvokeMember(
                    "Edit", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void DeleteRecursively()
        {
            try
            {
                // Called by name with no arguments, exactly like Delete; the only difference on
                // this side is the member name passed to InvokeMember.
                this.value.GetType().InvokeMember(
                    "DeleteRecursively", BindingFlags.InvokeMethod, null, this.value, null);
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
                    // A non-null result becomes a new Application each time, so repeated reads
                    // give distinct wrapper instances.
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
                    // The result must be a boxed int. A null result throws NullReferenceException
                    // during unboxing.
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
                    // Returns val whether or not it is null, so Parent is the raw object with no
                    // wrapper.
                    return val == null ? null : val;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Range Range
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "Range", BindingFlags.GetProperty, null, this.value, null);
                    // The returned object is wrapped in a new Range; a null result yields null.
                    return val == null ? null : new Range(val);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Range Reference
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "Reference", BindingFlags.GetProperty, null, this.value, null);
                    // Same wrapping as Range, applied to the object returned by the Reference
                    // property.
                    return val == null ? null : new Range(val);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Range Scope
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "Scope", BindingFlags.GetProperty, null, this.value, null);
                    // Each read calls the target again and wraps the result in a new Range, so two
                    // reads are never the same Range instance even if they share one underlying
                    // object.
                    return val == null ? null : new Range(val);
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
                    // Unboxed straight to int. The value is read fresh on every access, so it
                    // reflects the target's state at the time of the call.
                    return (int)this.value.GetType().InvokeMember(
                        "Index", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public string Author
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "Author", BindingFlags.GetProperty, null, this.value, null);
                    // A null result passes through as null; a non-string result throws
                    // InvalidCastException.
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
                    // The new author string is sent as the only argument of the property set, and
                    // a null is forwarded unchanged.
                    this.value.GetType().InvokeMember(
                        "Author", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public string Initial
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "Initial", BindingFlags.GetProperty, null, this.value, null);
                    // Same string handling as Author: null stays null, and anything other than a
                    // string throws on the cast.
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
                        "Initial", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool ShowTip
        {
            get
            {
                try
                {
                    // The result is unboxed to bool, so a null result throws rather than reading
                    // as false.
                    return (bool)this.value.GetType().InvokeMember(
                        "ShowTip", BindingFlags.GetProperty, null, this.value, null);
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
                    // The bool is boxed into the argument array and applied through SetProperty.
                    this.value.GetType().InvokeMember(
                        "ShowTip", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public DateTime Date
        {
            get
            {
                try
                {
                    // Unboxing requires a boxed DateTime. Any other type, including a date string
                    // or a double, throws InvalidCastException.
                    return (DateTime)this.value.GetType().InvokeMember(
                        "Date", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool IsInk
        {
            get
            {
                try
                {
                    // Read-only flag, unboxed directly to bool with no conversion.
                    return (bool)this.value.GetType().InvokeMember(
                        "IsInk", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool Done
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember(
                        "Done", BindingFlags.GetProperty, null, this.value, null);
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
                    // Writes the flag through SetProperty. Any error the target raises reaches the
                    // caller as the inner exception.
                    this.value.GetType().InvokeMember(
                        "Done", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Comment Ancestor
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "Ancestor", BindingFlags.GetProperty, null, this.value, null);
                    // Wraps the returned object as another Comment, so callers can keep following
                    // Ancestor. Each step makes one more late-bound call, and a null result ends
                    // the walk with null.
                    return val == null ? null : new Comment(val);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public CoAuthor Contact
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "Contact", BindingFlags.GetProperty, null, this.value, null);
                    // The contact object is wrapped in a new CoAuthor; a null result is returned
                    // as null.
                    return val == null ? null : new CoAuthor(val);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Comments Replies
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "Replies", BindingFlags.GetProperty, null, this.value, null);
                    // The returned collection object is wrapped in a new Comments, which gives a
                    // path from one comment down to its replies.
                    return val == null ? null : new Comments(val);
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
