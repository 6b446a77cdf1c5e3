/*
 * Wraps a late-bound building-block-type object and reads its properties by name through
 * reflection; all of them are read-only. Object results are wrapped as Application or Categories,
 * Name is cast to string and Parent is returned raw. A null from the wrapped object always passes
 * on as null. Exceptions thrown inside the wrapped object arrive as TargetInvocationException and
 * are rethrown as their inner exception.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class BuildingBlockType 
    {
        /// <summary>
        /// Stored without a null check. BuildingBlock.Type, BuildingBlockTypes.Item and
        /// Category.Type each create an instance of this class around the object they fetched.
        /// </summary>
        internal object value;
        public BuildingBlockType(object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => this.value;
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
                 // Unboxed to Int32 directly, so a non-int result throws InvalidCastException.
                 // That exception escapes the catch, which handles only TargetInvocationException.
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
                 // Parent is returned as the raw late-bound object, so callers must cast or wrap
                 // it themselves.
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
       public System.Int32 Index
       {
           get
           {
             try
             {
                 return (System.Int32)value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, value, null);
             }
             catch (System.Reflection.TargetInvocationException ex)
             {
                throw ex.InnerException;
             }
          }
       }
       public string Name
       {
           get
           {
             object returnItem;
             try
             {
                 returnItem = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null);
                 if (returnItem != null)
                 {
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
       public Categories Categories
       {
           get
           {
             object returnItem;
             try
             {
                 // Each read makes a new reflection call and a new Categories wrapper. That
                 // wrapper's Item lookup then yields Category objects for this type.
                 returnItem = value.GetType().InvokeMember("Categories", System.Reflection.BindingFlags.GetProperty, null, value, null);
                 if (returnItem != null)
                 {
                     return new Categories(returnItem);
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
