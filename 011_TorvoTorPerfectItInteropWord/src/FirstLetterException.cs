using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Wraps one sentence-capitalisation exception by late binding and passes errors from the word
    /// processor through unwrapped.
    /// </summary>
    public class FirstLetterException
    {
        /// <summary>
        /// The value must be a non-null automation object. A null makes every member throw
        /// NullReferenceException, which is not caught.
        /// </summary>
        public FirstLetterException(object value)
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

        #region FirstLetterException
        /// <summary>
        /// Deletes a sentence exception.
        /// </summary>
        public void Delete()
        {
            try
            {
                // This wrapper keeps its reference after Delete; the field is not cleared here.
                value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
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

        #region FirstLetterException
        /// <summary>
        /// Returns the index number of the sentence exception.
        /// </summary>
        public Int32 Index
        {
            get
            {
                try
                {
                    // Unboxing needs a boxed Int32. A null or other type throws outside the
                    // TargetInvocationException catch.
                    return (Int32)value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        #endregion

        #region FirstLetterException
        /// <summary>
        /// Returns the uncapitalized abbreviation or acronym.
        /// </summary>
        public String Name
        {
            get
            {
                try
                {
                    // Only a getter exists, so changing an exception means deleting it and adding
                    // a new one through the collection.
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
        }
        #endregion
    }
}
