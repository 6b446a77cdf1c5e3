/*
 * Wraps a namespace object and forwards calls to it by member name through reflection.
 * AttachToDocument and Delete act on the wrapped object and return nothing, while URI,
 * XSLTransforms, Application, Creator and Parent read its properties. Returned objects for
 * XSLTransforms and Application are wrapped in new wrapper instances on every read, and Parent is
 * returned raw. Exceptions thrown by the target are unwrapped before being rethrown.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class XMLNamespace
    {
        /// <summary>
        /// The wrapped namespace object, stored once and used by every member.
        /// </summary>
        internal object value;

        public XMLNamespace(object value)
        {
            this.value = value;
        }

        #region IXMLNamespace Members

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        /// <summary>
        /// MarshalAs with UnmanagedType.Struct marks Document for marshalling as a VARIANT when
        /// this method is reached through interop.
        /// </summary>
        public void AttachToDocument([In, MarshalAs(UnmanagedType.Struct)] object Document)
        {
            // Document is forwarded unchanged as the single argument; no check is made here that
            // it is a document.
            object[] paramArray = { Document };
            try
            {
                // The call's result is discarded, so success is seen only as the absence of an
                // exception.
                value.GetType().InvokeMember("AttachToDocument", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException exc)
            {
                throw exc.InnerException;
            }

        }

        public void Delete()
        {
            try
            {
                // Delete acts on the wrapped object itself; this wrapper keeps its reference
                // afterwards, so later calls still go to the same object.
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
                    // Unboxing requires a boxed int; a null result throws NullReferenceException
                    // and another type throws InvalidCastException.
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

        public string URI
        {
            get
            {
                try
                {
                    // A null URI is returned as null; a result that is not a string makes the cast
                    // throw.
                    object retObj = value.GetType().InvokeMember("URI", System.Reflection.BindingFlags.GetProperty, null, value, null);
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

        public XSLTransforms XSLTransforms
        {
            get
            {
                try
                {
                    // The returned collection is wrapped in a new XSLTransforms on each read; null
                    // stays null.
                    object retObj = value.GetType().InvokeMember("XSLTransforms", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (retObj != null)
                        return new XSLTransforms(retObj);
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
