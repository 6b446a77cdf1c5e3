/*
 * Wraps a late-bound collection of categories. It fetches entries by an index that is passed
 * through unchanged, and reads Count and the owning objects by name with reflection. Found entries
 * come back as Category wrappers, Application as an Application wrapper, and Parent as the raw
 * object. A null result at any point gives null. Exceptions thrown by the wrapped object are
 * unwrapped from TargetInvocationException and rethrown.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{

    public class Categories 
    {
        internal object value;
        public Categories(object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => this.value;
        public Category Item([In][MarshalAs(UnmanagedType.Struct)] object Index)
        {
           object[] Parameters = new Object[1];
           // The index is stored as an object and passed unchanged, so whatever value the caller
           // gives, number or string, reaches the wrapped Item as it is.
           Parameters[0] = Index;
           try
           {
              object returnItem = value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, Parameters);
              if (returnItem != null)
              {
                 // The entry is wrapped as a Category. Its BuildingBlocks property then leads on
                 // to the building blocks themselves.
                 return new Category(returnItem);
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
                 // Unboxed straight to Int32. A result of another type throws
                 // InvalidCastException, which the catch does not handle.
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
