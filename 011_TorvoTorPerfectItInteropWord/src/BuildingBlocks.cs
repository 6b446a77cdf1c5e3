/*
 * Wraps a late-bound collection of building blocks. Item fetches one entry and Add creates one
 * from a Range, and each returns a BuildingBlock wrapper. Count, Creator, Application and Parent
 * are read by name through reflection. Arguments are packed into an object array in a fixed
 * positional order, with wrapper arguments unwrapped to their inner object and enums converted to
 * int first. Exceptions raised by the wrapped object are rethrown as the inner exception of the
 * TargetInvocationException.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{

    public class BuildingBlocks 
    {
        internal object value;
        public BuildingBlocks(object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => this.value;
        /// <summary>
        /// Index is forwarded exactly as given. Whether it is read as a position or a name is left
        /// entirely to the wrapped object.
        /// </summary>
        public BuildingBlock Item([In][MarshalAs(UnmanagedType.Struct)] object Index)
        {
           object[] Parameters = new Object[1];
           Parameters[0] = Index;
           try
           {
              object returnItem = value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, Parameters);
              if (returnItem != null)
              {
                 return new BuildingBlock(returnItem);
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
        /// <summary>
        /// Arguments go in this order: name, the Range's inner object, the optional description,
        /// then the insert option as an int. A null Range throws NullReferenceException at
        /// Range.value, before the wrapped Add is invoked.
        /// </summary>
        public BuildingBlock Add([In][MarshalAs(UnmanagedType.Struct)] string Name, [In][MarshalAs(UnmanagedType.Struct)] Range Range, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Description, [In][MarshalAs(UnmanagedType.Struct)] WdDocPartInsertOptions InsertOptions)
        {
           object[] Parameters = new Object[4];
           Parameters[0] = Name;
           Parameters[1] = Range.value;
           Parameters[2] = Description;
           // Converted to int so the reflection call carries a plain integer. This matches
           // BuildingBlock.InsertOptions, which is typed as Int32.
           Parameters[3] = (int)InsertOptions;
           try
           {
              object returnItem = value.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, value, Parameters);
              if (returnItem != null)
              {
                 // The new entry is returned wrapped as a BuildingBlock. A null result yields null
                 // rather than a wrapper around null.
                 return new BuildingBlock(returnItem);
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
       public System.Int32 Count
       {
           get
           {
             try
             {
                 // Unboxed straight to Int32 on every read. Nothing is cached, so the count
                 // reflects the collection at the moment of the call.
                 return (System.Int32)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
             }
             catch (System.Reflection.TargetInvocationException ex)
             {
                throw ex.InnerException;
             }
          }
       }
    }
}
