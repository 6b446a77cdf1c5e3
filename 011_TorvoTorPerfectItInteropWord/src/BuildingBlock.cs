/*
 * Wraps a late-bound building-block object and forwards each method and property to it by name
 * through reflection's InvokeMember, so the code needs no compile-time reference to the object's
 * own type. Object-valued results come back inside the matching wrapper class of this namespace
 * (Range, Application, BuildingBlockType, Category). Strings and integers are cast directly, and
 * Parent is handed back raw. Every call catches TargetInvocationException and rethrows its inner
 * exception, so callers see the error raised by the wrapped object. The only state is the one
 * wrapped object, and no call order is required.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{

    public class BuildingBlock 
    {
        /// <summary>
        /// The wrapped object that every member forwards to. It is internal so other wrappers in
        /// the assembly can read it, as Insert does here with Range.value. The constructor stores
        /// it without a null check, so a null only fails later, when a member calls GetType on it.
        /// </summary>
        internal object value;
        public BuildingBlock(object value)
        {
            this.value = value;
        }
        /// <summary>
        /// Exposes the wrapped object itself for callers that need a member this class does not
        /// forward. The Obsolete attribute makes each use a compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => this.value;
        public void Delete()
        {
           try
           {
              // InvokeMethod with a null argument array calls the parameterless Delete on the
              // wrapped object. The member is found by name at run time, so a wrong name fails
              // only when the call is made.
              value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
          }
          catch (System.Reflection.TargetInvocationException ex)
          {
             // Reflection reports an exception thrown inside the invoked member as a
             // TargetInvocationException. Rethrowing InnerException lets callers catch the
             // original exception type. Other exceptions, such as a failed member lookup, pass
             // through this catch untouched.
             throw ex.InnerException;
          }
       }
       /// <summary>
       /// Passes the target and the optional RichText argument, in that positional order, to the
       /// wrapped object's Insert. Whatever object comes back is wrapped as a new Range.
       /// </summary>
       public Range Insert([In][MarshalAs(UnmanagedType.Struct)] Range Where, [In][Optional][MarshalAs(UnmanagedType.Struct)] object RichText)
       {
          object[] Parameters = new Object[2];
          // Only the object held inside the Range wrapper is passed on. A null Where throws
          // NullReferenceException at this line, before Insert is invoked.
          Parameters[0] = Where.value;
          Parameters[1] = RichText;
          try
          {
             object returnItem = value.GetType().InvokeMember("Insert", System.Reflection.BindingFlags.InvokeMethod, null, value, Parameters);
             // A null result becomes a null return rather than a Range wrapping null, so callers
             // test the returned Range itself for null.
             if (returnItem != null)
             {
                 return new Range(returnItem);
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
                 // GetProperty asks the wrapped object again on every read and builds a fresh
                 // Application wrapper. Two reads therefore give two distinct wrapper instances.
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
                 // The result is unboxed straight to Int32. A null result throws
                 // NullReferenceException and a non-int result throws InvalidCastException, and
                 // the catch below intercepts neither.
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
                 // Unlike the other object-valued properties, Parent is not wrapped: the raw
                 // object is returned. The null branch gives the same result as returning
                 // returnItem directly.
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
          set
          {
             try
             {
                 // Inside a setter the bare name value is the incoming string, so the wrapped
                 // object must be reached as this.value. Swapping the two would call SetProperty
                 // on the string instead of on the wrapped object.
                 this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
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
                 // Returns a BuildingBlockType wrapper. From there, Categories and Category lead
                 // back to BuildingBlocks, so the wrapper classes can be navigated as a chain.
                 returnItem = value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null);
                 if (returnItem != null)
                 {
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
       public string Description
       {
           get
           {
             object returnItem;
             try
             {
                 returnItem = value.GetType().InvokeMember("Description", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
          set
          {
             try
             {
                 this.value.GetType().InvokeMember("Description", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
             }
             catch (System.Reflection.TargetInvocationException ex)
             {
                throw ex.InnerException;
             }
          }
       }
       public string ID
       {
           get
           {
             object returnItem;
             try
             {
                 // ID has only a getter, so unlike Name, Description and Value it cannot be set
                 // through this wrapper.
                 returnItem = value.GetType().InvokeMember("ID", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
       public Category Category
       {
           get
           {
             object returnItem;
             try
             {
                 returnItem = value.GetType().InvokeMember("Category", System.Reflection.BindingFlags.GetProperty, null, value, null);
                 if (returnItem != null)
                 {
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
       }
       public string Value
       {
           get
           {
             object returnItem;
             try
             {
                 returnItem = value.GetType().InvokeMember("Value", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
          set
          {
             try
             {
                 this.value.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
             }
             catch (System.Reflection.TargetInvocationException ex)
             {
                throw ex.InnerException;
             }
          }
       }
       public System.Int32 InsertOptions
       {
           get
           {
             try
             {
                 return (System.Int32)value.GetType().InvokeMember("InsertOptions", System.Reflection.BindingFlags.GetProperty, null, value, null);
             }
             catch (System.Reflection.TargetInvocationException ex)
             {
                throw ex.InnerException;
             }
          }
          set
          {
             try
             {
                 // The int is boxed into the one-element argument array with no range check. Any
                 // integer reaches the wrapped object, and any rejection arrives through the
                 // catch.
                 this.value.GetType().InvokeMember("InsertOptions", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
             }
             catch (System.Reflection.TargetInvocationException ex)
             {
                throw ex.InnerException;
             }
          }
       }
    }
}
