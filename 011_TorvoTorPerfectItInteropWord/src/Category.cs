/*
 * Wraps a late-bound category object and reads its properties by name through reflection; none of
 * them can be set. It links both ways in the wrapper chain: BuildingBlocks leads down to the
 * entries in the category, and Type leads up to its BuildingBlockType. Each of these reads returns
 * a newly made wrapper, or null when the wrapped object gives null. Name is cast to string, and
 * Index and Creator are unboxed to Int32. Any TargetInvocationException is replaced by the
 * exception it carries.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class Category 
    {
      /// <summary>
      /// Stored unchecked by the constructor. Instances are created by Categories.Item and by
      /// BuildingBlock.Category around the objects those members fetched.
      /// </summary>
      internal object value;
      public Category(object value)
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
                 // Parent stays the raw late-bound object. The null branch returns the same value
                 // that returnItem already holds.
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
                 // Index is only read here. The cast fails with InvalidCastException if the result
                 // is not a boxed Int32.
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
                     // A plain cast, not a conversion: a non-string result throws
                     // InvalidCastException instead of being turned into text with ToString.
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
      public BuildingBlocks BuildingBlocks
      {
          get
          {
             object returnItem;
             try
             {
                 returnItem = value.GetType().InvokeMember("BuildingBlocks", System.Reflection.BindingFlags.GetProperty, null, value, null);
                 if (returnItem != null)
                 {
                     // Each read makes a reflection call and builds a new BuildingBlocks wrapper,
                     // so keeping one reference avoids repeating that work.
                     return new BuildingBlocks(returnItem);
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
      public BuildingBlockType Type
      {
          get
          {
             object returnItem;
             try
             {
                 returnItem = value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null);
                 if (returnItem != null)
                 {
                     // Wraps the returned type object as a BuildingBlockType, the same wrapper
                     // that BuildingBlock.Type returns.
                     return new BuildingBlockType(returnItem);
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
