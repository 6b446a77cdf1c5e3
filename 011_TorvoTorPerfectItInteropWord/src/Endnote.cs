using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps one endnote by late binding, with the same members and error handling as Footnote.
    /// </summary>
    public class Endnote
    {
        /// <summary>
        /// The value must be a non-null automation object; it is not checked here.
        /// </summary>
        public Endnote(object value)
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

        #region Endnote
        /// <summary>
        /// Deletes the endnote.
        /// </summary>
        public void Delete()
        {
            try
            {
                // The field is not cleared after Delete, so this wrapper still refers to the
                // removed endnote.
                value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
            }
            catch(TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        #endregion

        #region Endnote
        /// <summary>
        /// Returns an Application object that represents the application.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    var val = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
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

        #region Endnote
        /// <summary>
        /// Returns a 32-bit integer that indicates the application in which the object was created.
        /// </summary>
        public Int32 Creator
        {
            get
            {
                try
                {
                    return (Int32)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region Endnote
        /// <summary>
        /// Returns a Variant whose value indicates the container of the specified object.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    var val = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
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

        #region Endnote
        /// <summary>
        /// Returns a Range object that represents the text of an endnote. Read-only.
        /// </summary>
        public Range Range
        {
            get
            {
                try
                {
                    // The endnote's own text. It gets a new Range wrapper on each read; a null
                    // result stays null.
                    var val = value.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, value, null);
                    if (val != null)
                    { return new Range(val); }
                    return null;
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region Endnote
        /// <summary>
        /// Returns a Range object that represents the portion of the document containing the endnote reference.
        /// </summary>
        public Range Reference
        {
            get
            {
                try
                {
                    // The reference mark in the document body, a different range from the endnote
                    // text returned by Range.
                    var val = value.GetType().InvokeMember("Reference", BindingFlags.GetProperty, null, value, null);
                    if (val != null)
                    { return new Range(val); }
                    return null;
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region Endnote
        /// <summary>
        /// Returns the index for the item in the collection.
        /// </summary>
        public Int32 Index
        {
            get
            {
                try
                {
                    // Unboxing needs a boxed Int32. A null or other type throws outside the catch.
                    return (Int32)value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, value, null);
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
