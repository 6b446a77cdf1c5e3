/*
 * Wraps one late-bound object and forwards two argument-free commands and five property reads to
 * it by name through reflection. Commands use InvokeMethod with a null argument array. Getters use
 * GetProperty and return a string, an int, the raw parent or a new Application wrapper. Nothing is
 * cached, and each TargetInvocationException is replaced by its inner exception so the wrapped
 * object's own error reaches the caller.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class XMLSchemaReference
    {
        /// <summary>
        /// Assigned by the constructor and read by every member; a null makes each of them throw
        /// NullReferenceException from GetType().
        /// </summary>
        internal System.Object value = null;

        public XMLSchemaReference(System.Object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                return value;
            }
        }

        #region Methods
        public void Delete()
        {
            // A null argument array tells InvokeMember to call the member with no arguments, and
            // Reload uses the same form.
            object[] Parameters = null;
            try
            {
                value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null,
                    value, Parameters);
            }
            catch (TargetInvocationException tie)
            {
                // Only TargetInvocationException is unwrapped; a failed lookup of the member name
                // surfaces as whatever reflection itself throws.
                throw tie.InnerException;
            }
        }
        public void Reload()
        {
            object[] Parameters = null;
            try
            {
                value.GetType().InvokeMember("Reload", BindingFlags.InvokeMethod, null,
                    value, Parameters);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        #endregion

        #region Properties
        public Application Application
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("Application", BindingFlags.GetProperty,
                        null, value, null);
                    // A fresh Application wrapper is built on each read, so repeated reads give
                    // different instances.
                    if (retVal != null)
                        return new Application(retVal);
                    else
                        return null;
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
                    // Unboxes to int, so the wrapped object must return a boxed Int32; otherwise
                    // the cast throws outside the catch.
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty,
                        null, value, null);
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
                    System.Object retVal = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty,
                        null, value, null);
                    // Both branches return retVal, so the parent is handed back raw and unwrapped.
                    if (retVal != null)
                        return retVal;
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public string NamespaceURI
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("NamespaceURI", BindingFlags.GetProperty,
                        null, value, null);
                    // NamespaceURI and Location return null when the wrapped object does, and
                    // throw InvalidCastException for a non-string result.
                    if (retVal != null)
                        return (string)retVal;
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public string Location
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("Location", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return (string)retVal;
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        #endregion
    }
}
