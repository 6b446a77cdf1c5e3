/*
 * Wraps a transform object and reaches its Delete method and its ID, Application, Creator and
 * Parent properties by name through reflection on the stored value. Application results are
 * wrapped in a new Application each time, ID is cast to string, and Parent is returned raw. Each
 * member unwraps TargetInvocationException so callers get the exception the target raised.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class XSLTransform
    {
        /// <summary>
        /// The wrapped transform, used by every member; no null check is made when it is stored.
        /// </summary>
        internal object value;

        public XSLTransform(object value)
        {
            this.value = value;
        }

        #region IXSLTransform Members

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        public void Delete()
        {
            try
            {
                // Invokes the parameterless Delete; this wrapper still holds its reference
                // afterwards, and later calls still go to that object.
                value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException exc)
            {
                throw exc.InnerException;
            }

        }

        public Application Application
        {
            get
            {
                try
                {
                    object retObj = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (retObj != null)
                        return new Application(retObj);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public Int32 Creator
        {
            get
            {
                try
                {
                    // The property must return a boxed int, or the unboxing throws.
                    return (Int32)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    // Returned as the raw object, with no wrapper type applied.
                    object retObj = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (retObj != null)
                        return retObj;
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }

        public string ID
        {
            get
            {
                try
                {
                    // A null ID stays null; a non-string result makes the cast throw
                    // InvalidCastException.
                    object retObj = value.GetType().InvokeMember("ID", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (retObj != null)
                        return (string)retObj;
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException exc)
                {
                    throw exc.InnerException;
                }
            }
        }
        #endregion
    }
}
