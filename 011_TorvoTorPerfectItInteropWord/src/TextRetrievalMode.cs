/*
 * Exposes a late-bound object that carries text-retrieval options: a view type and two flags for
 * hidden text and field codes. Getters read with InvokeMember and GetProperty, unboxing bools and
 * converting the view type from int to WdViewType. Setters write back with SetProperty. Duplicate
 * returns a new wrapper around whatever object the target hands back, and any error inside the
 * target is rethrown as the inner exception.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Reflection;

#pragma warning disable 1591

    public  class TextRetrievalMode
    {
        /// <summary>
        /// Raw object all members invoke on. A null reference makes every member throw
        /// NullReferenceException from GetType.
        /// </summary>
        internal object value;

        public TextRetrievalMode(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Gives out the reference held in value itself, not a copy. Uses are flagged by the
        /// Obsolete attribute.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        public Application Application
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "Application", BindingFlags.GetProperty, null, this.value, null);
                    // Each non-null result gets a new Application, while a null result stays null.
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
                    // Must come back as a boxed int; any other type throws during unboxing.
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
                    // Returns val as is in both branches, so the caller gets the raw parent object
                    // or null.
                    return val == null ? null : val;
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdViewType ViewType
        {
            get
            {
                try
                {
                    // Unboxes the result to int and casts it to WdViewType without checking the
                    // range. A returned 1 becomes (WdViewType)1.
                    return (WdViewType)(int)this.value.GetType().InvokeMember(
                        "ViewType", BindingFlags.GetProperty, null, this.value, null);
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
                    // The enum is sent as its integer value, so the target receives a boxed int.
                    this.value.GetType().InvokeMember(
                        "ViewType", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public TextRetrievalMode Duplicate
        {
            get
            {
                try
                {
                    object val = this.value.GetType().InvokeMember(
                        "Duplicate", BindingFlags.GetProperty, null, this.value, null);
                    // Wraps the object returned by the Duplicate property in a new
                    // TextRetrievalMode. A null result yields null.
                    return val == null ? null : new TextRetrievalMode(val);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool IncludeHiddenText
        {
            get
            {
                try
                {
                    // The result must be a boxed bool; null throws NullReferenceException.
                    return (bool)this.value.GetType().InvokeMember(
                        "IncludeHiddenText", BindingFlags.GetProperty, null, this.value, null);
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
                    // The flag is boxed into a one-element argument array and written through
                    // SetProperty.
                    this.value.GetType().InvokeMember(
                        "IncludeHiddenText", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool IncludeFieldCodes
        {
            get
            {
                try
                {
                    // Unboxed directly to bool on each read, with no caching between calls.
                    return (bool)this.value.GetType().InvokeMember(
                        "IncludeFieldCodes", BindingFlags.GetProperty, null, this.value, null);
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
                    // Writes the flag back. Any error the target raises reaches the caller as the
                    // inner exception.
                    this.value.GetType().InvokeMember(
                        "IncludeFieldCodes", BindingFlags.SetProperty, null, this.value, new object[] { value });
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
