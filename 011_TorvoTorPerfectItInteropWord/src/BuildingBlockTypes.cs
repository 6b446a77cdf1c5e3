/*
 * Wraps a late-bound collection of building-block types. It looks entries up by enumeration value
 * and reads the collection's size and owners by name through reflection. Item converts the
 * enumeration to an integer before the call and wraps the result as a BuildingBlockType.
 * Exceptions from the wrapped object are unwrapped from TargetInvocationException and rethrown.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{

    public class BuildingBlockTypes 
    {
        internal object value;
        public BuildingBlockTypes(object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => this.value;
        /// <summary>
        /// The key is a WdBuildingBlockTypes value rather than an arbitrary object, so only members
        /// of that enumeration can be passed.
        /// </summary>
        public BuildingBlockType Item([In][MarshalAs(UnmanagedType.Struct)] WdBuildingBlockTypes Index)
        {
           object[] Parameters = new Object[1];
           // The enum is cast to its underlying int, so the late-bound call receives a plain
           // integer rather than a boxed value of this assembly's enum type.
           Parameters[0] = (int)Index;
           try
           {
              object returnItem = value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, Parameters);
              if (returnItem != null)
              {
                 return new BuildingBlockType(returnItem);
              }
              else
              {
                 // A null from the wrapped object gives null, not a BuildingBlockType wrapping
                 // null.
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
                 // Read fresh on each access. The result must be a boxed Int32, or the unboxing
                 // cast throws outside the catch.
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
