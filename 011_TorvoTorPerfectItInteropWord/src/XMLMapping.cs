/*
 * Wraps a late-bound XML mapping object and forwards calls to it by name through reflection.
 * SetMapping and SetMappingByNode bind it to XML data, Delete removes it, and the properties
 * report whether and where it is mapped. Unlike the other wrappers, it passes and returns the
 * Office core types CustomXMLPart and CustomXMLNode directly, casting results to them instead of
 * wrapping them. Application is still wrapped. Boolean results are unboxed from the reflection
 * return, and exceptions raised inside the wrapped object are rethrown as the inner exception of
 * TargetInvocationException.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace TorvoTor.PerfectIt.Interop.Word
{

    public class XMLMapping 
    {
        internal object value;
        public XMLMapping(object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => this.value;
        /// <summary>
        /// PrefixMapping defaults to an empty string and Source to null. All three arguments are
        /// always sent, so the wrapped method receives three even when the caller gives only XPath.
        /// </summary>
        public Boolean SetMapping([In][MarshalAs(UnmanagedType.Struct)] string XPath, [In][MarshalAs(UnmanagedType.Struct)] string PrefixMapping = "", [In][MarshalAs(UnmanagedType.Struct)] CustomXMLPart Source = null)
        {
           object[] Parameters = new Object[3];
           Parameters[0] = XPath;
           Parameters[1] = PrefixMapping;
           // Source is passed as is, with no .value unwrapping, because CustomXMLPart is a core
           // library type and not one of this namespace's wrappers.
           Parameters[2] = Source;
           try
           {
              // The result is unboxed to Boolean. A null or non-bool result throws outside the
              // catch, which handles only TargetInvocationException.
              return (Boolean)value.GetType().InvokeMember("SetMapping", System.Reflection.BindingFlags.InvokeMethod, null, value, Parameters);
           }
           catch (System.Reflection.TargetInvocationException ex)
           {
              throw ex.InnerException;
           }
        }
        public void Delete()
        {
           try
           {
              // Delete takes no arguments and returns nothing. This wrapper keeps its reference
              // afterwards, and later calls are still sent to the same object.
              value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
          }
          catch (System.Reflection.TargetInvocationException ex)
          {
             throw ex.InnerException;
          }
       }
       public Boolean SetMappingByNode([In][MarshalAs(UnmanagedType.Struct)] CustomXMLNode Node)
       {
          object[] Parameters = new Object[1];
          // The node object is placed in the argument array directly; no wrapper is unwrapped
          // here.
          Parameters[0] = Node;
          try
          {
             return (Boolean)value.GetType().InvokeMember("SetMappingByNode", System.Reflection.BindingFlags.InvokeMethod, null, value, Parameters);
           }
           catch (System.Reflection.TargetInvocationException ex)
           {
              throw ex.InnerException;
          }
       }
       public Application Application
       {
           get
           {
             object returnItem;
             try
             {
                 returnItem = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                 if (returnItem != null)
                 {
                     return new Application(returnItem);
                 }
                 else
                 {
                    return null;
                 }
             }
             catch (System.Reflection.TargetInvocationException ex)
             {
                throw ex.InnerException;
             }
          }
       }
       public System.Int32 Creator
       {
           get
           {
             try
             {
                 return (System.Int32)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
             }
             catch (System.Reflection.TargetInvocationException ex)
             {
                throw ex.InnerException;
             }
          }
       }
       public object Parent
       {
           get
           {
             object returnItem;
             try
             {
                 returnItem = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                 if (returnItem != null)
                 {
                     return returnItem;
                 }
                 else
                 {
                    return null;
                 }
             }
             catch (System.Reflection.TargetInvocationException ex)
             {
                throw ex.InnerException;
             }
          }
       }
       public Boolean IsMapped
       {
           get
           {
             try
             {
                 // IsMapped is read-only and unboxed to Boolean on each access. It is asked fresh
                 // every time, so it reflects any SetMapping or Delete made before it.
                 return (Boolean)value.GetType().InvokeMember("IsMapped", System.Reflection.BindingFlags.GetProperty, null, value, null);
             }
             catch (System.Reflection.TargetInvocationException ex)
             {
                throw ex.InnerException;
             }
          }
       }
       public CustomXMLPart CustomXMLPart
       {
           get
           {
             object returnItem;
             try
             {
                 returnItem = value.GetType().InvokeMember("CustomXMLPart", System.Reflection.BindingFlags.GetProperty, null, value, null);
                 if (returnItem != null)
                 {
                     // A direct cast, not a wrapper: the returned object must be castable to
                     // CustomXMLPart, or InvalidCastException is thrown past the catch.
                     return (CustomXMLPart)returnItem;
                 }
                 else
                 {
                    return null;
                 }
             }
             catch (System.Reflection.TargetInvocationException ex)
             {
                throw ex.InnerException;
             }
          }
       }
       public CustomXMLNode CustomXMLNode
       {
           get
           {
             object returnItem;
             try
             {
                 returnItem = value.GetType().InvokeMember("CustomXMLNode", System.Reflection.BindingFlags.GetProperty, null, value, null);
                 if (returnItem != null)
                 {
                     // As with CustomXMLPart, the result is cast to the core CustomXMLNode type
                     // rather than wrapped. A null result passes through as null.
                     return (CustomXMLNode)returnItem;
                 }
                 else
                 {
                    return null;
                 }
             }
             catch (System.Reflection.TargetInvocationException ex)
             {
                throw ex.InnerException;
             }
          }
       }
       public string XPath
       {
           get
           {
             object returnItem;
             try
             {
                 returnItem = value.GetType().InvokeMember("XPath", System.Reflection.BindingFlags.GetProperty, null, value, null);
                 if (returnItem != null)
                 {
                     // XPath has no setter in this class. Within it, SetMapping and
                     // SetMappingByNode are the only members that send mapping data to the wrapped
                     // object.
                     return (string)returnItem;
                 }
                 else
                 {
                    return null;
                 }
             }
             catch (System.Reflection.TargetInvocationException ex)
             {
                throw ex.InnerException;
             }
          }
       }
       public string PrefixMappings
       {
           get
           {
             object returnItem;
             try
             {
                 returnItem = value.GetType().InvokeMember("PrefixMappings", System.Reflection.BindingFlags.GetProperty, null, value, null);
                 if (returnItem != null)
                 {
                     // PrefixMappings is read-only here. SetMapping sends its PrefixMapping
                     // argument, an empty string by default, to the wrapped object.
                     return (string)returnItem;
                 }
                 else
                 {
                    return null;
                 }
             }
             catch (System.Reflection.TargetInvocationException ex)
             {
                throw ex.InnerException;
             }
          }
       }
    }
}
