/*
 * Wraps a suggestion object and reaches its members by name through reflection on the stored
 * value. Insert is the only member that changes anything: it passes an optional range argument
 * through and wraps the returned node in an XMLNode. BaseName and NamespaceURI are read as
 * strings, XMLSchemaReference is wrapped in its own wrapper type, and Parent is returned raw.
 * Every member unwraps TargetInvocationException so callers see the exception raised by the
 * target.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class XMLChildNodeSuggestion
    {
        /// <summary>
        /// The wrapped suggestion; set only in the constructor and used by each member on every
        /// call.
        /// </summary>
        internal object value;

        public XMLChildNodeSuggestion(object value)
        {
            this.value = value;
        }

        #region IXMLChildNodeSuggestion Members

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        /// <summary>
        /// The Optional attribute lets interop callers omit Range, and MarshalAs with
        /// UnmanagedType.Struct marks it for marshalling as a VARIANT.
        /// </summary>
        public XMLNode Insert([In, Optional, MarshalAs(UnmanagedType.Struct)] object Range)
        {
            // Whatever Range holds, null included, is placed unchanged in the one-element argument
            // array; this method neither checks nor converts it.
            object[] paramArray = { Range };
            try
            {
                object retObj = value.GetType().InvokeMember("Insert", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
                // The node created by Insert is wrapped in a new XMLNode; a null return is passed
                // on as null.
                if (retObj != null)
                    return new XMLNode(retObj);
                else
                    return null;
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
                    // Creator has to be a boxed int; null or any other boxed type makes the
                    // unboxing throw.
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
                    // Parent is handed back without a wrapper, so its type is left to the caller
                    // to test.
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

        public string BaseName
        {
            get
            {
                try
                {
                    // BaseName and NamespaceURI are read the same way: a null result stays null
                    // and a non-string result makes the cast throw InvalidCastException.
                    object retObj = value.GetType().InvokeMember("BaseName", System.Reflection.BindingFlags.GetProperty, null, value, null);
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

        public string NamespaceURI
        {
            get
            {
                try
                {
                    object retObj = value.GetType().InvokeMember("NamespaceURI", System.Reflection.BindingFlags.GetProperty, null, value, null);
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

        public XMLSchemaReference XMLSchemaReference
        {
            get
            {
                try
                {
                    // Each read creates a separate XMLSchemaReference wrapper, so reference
                    // equality between two reads does not hold even for the same underlying
                    // object.
                    object retObj = value.GetType().InvokeMember("XMLSchemaReference", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (retObj != null)
                        return new XMLSchemaReference(retObj);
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
