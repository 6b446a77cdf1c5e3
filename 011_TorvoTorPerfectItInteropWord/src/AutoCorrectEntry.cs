using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps one AutoCorrect entry and uses the same late-bound, unwrap-and-rethrow pattern as
    /// AutoCorrect.
    /// </summary>
    public class AutoCorrectEntry
    {
        /// <summary>
        /// The value must be a non-null automation object; it is not checked here.
        /// </summary>
        public AutoCorrectEntry(object value)
        {
            this.value = value;
        }

        internal object value;

        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return value; }
        }

        #region AutoCorrect
        /// <summary>
        /// Deletes the AutoCorrect entry.
        /// </summary>
        public void Delete()
        {
            try
            {
                // The field is not cleared after Delete, so this wrapper still points at the entry
                // the word processor has removed.
                value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
            }
            catch(TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// Applies the AutoCorrect entry to the specified text by replacing the original text with the replacement text.
        /// </summary>
        /// <param name="Range">The Range object that represents the text to be replaced.</param>
        public void Apply([In, MarshalAs(UnmanagedType.Struct)]Range Range)
        {
            // The underlying object is passed, not the managed Range wrapper, because the word
            // processor cannot take the wrapper type. A null Range throws NullReferenceException
            // here, before the try.
            object[] paramArray = { Range.value };
            try
            {
                value.GetType().InvokeMember("Apply", BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch(TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        #endregion

        #region _Application
        /// <summary>
        /// Returns an Application object that represents the application.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    var val = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (val != null)
                    { return new Application(val); }
                    return null;
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region _Application
        /// <summary>
        /// Returns a 32-bit integer that indicates the application in which the object was created.
        /// </summary>
        public Int32 Creator
        {
            get
            {
                try
                {
                    return (Int32)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region _Application
        /// <summary>
        /// Returns a Variant whose value indicates the container of the specified object.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    var val = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (val != null)
                    { return val; }
                    return null;
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// Returns the index number of the AutoCorrect entry. Read-only.
        /// </summary>
        public Int32 Index
        {
            get
            {
                try
                {
                    return (Int32)value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// Returns or sets the text that can be replaced by an AutoCorrect entry.
        /// </summary>
        public String Name
        {
            get
            {
                try
                {
                    // A null result is returned as null, which is default(String). Any non-string
                    // result throws InvalidCastException.
                    var val = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);
                    if (val != null)
                    { return (String)val; }
                    return default(String);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The setter's `value` is the new name, so the entry object must be named as
                    // this.value.
                    this.value.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// Returns or sets the plain text that replaces the AutoCorrect entry.
        /// </summary>
        public String Value
        {
            get
            {
                try
                {
                    var val = value.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, value, null);
                    if (val != null)
                    { return (String)val; }
                    return default(String);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The new replacement text goes in a one-element argument array; this.value is
                    // the entry, `value` is the string.
                    this.value.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region AutoCorrect
        /// <summary>
        /// True if the AutoCorrect entry is stored as formatted text. Read-only.
        /// </summary>
        public bool RichText
        {
            get
            {
                try
                {
                    // Read-only, so it has no setter; a null result throws NullReferenceException
                    // when unboxed.
                    return (bool)value.GetType().InvokeMember("RichText", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion
    }
}
