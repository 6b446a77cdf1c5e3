/*
 * Wraps a late-bound list-entry object and forwards to it by name through reflection: the four
 * parameterless actions Delete, MoveUp, MoveDown and Select, plus the Text, Value and Index
 * properties. Text, Value and Index can all be read and written, and each setter sends a
 * one-element argument array with SetProperty. Nothing is cached, so every read or write makes a
 * new call and reflects the wrapped object's current state. Exceptions thrown inside the wrapped
 * object surface as the inner exception of the TargetInvocationException.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
   public class ContentControlListEntry 
   {
      /// <summary>
      /// The wrapped entry, stored without a null check. Every member calls GetType on it, so a
      /// null only fails on first use.
      /// </summary>
      internal object value;
      public ContentControlListEntry(object value)
      {
         this.value = value;
      }
      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject => this.value;
      public void Delete()
      {
         try
         {
            // Called with no arguments. After it returns, this wrapper still holds the same
            // object, and later calls are still sent to it.
            value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
         }
         catch (System.Reflection.TargetInvocationException ex)
         {
            // Rethrowing the inner exception lets callers catch the wrapped object's own exception
            // type instead of the reflection wrapper.
            throw ex.InnerException;
         }
      }
      public void MoveUp()
      {
         try
         {
            // Forwarded with a null argument array. Whether the entry moves, and what Index reads
            // afterwards, is decided by the wrapped object.
            value.GetType().InvokeMember("MoveUp", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
         }
         catch (System.Reflection.TargetInvocationException ex)
         {
            throw ex.InnerException;
         }
      }
      public void MoveDown()
      {
         try
         {
            value.GetType().InvokeMember("MoveDown", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
         }
         catch (System.Reflection.TargetInvocationException ex)
         {
            throw ex.InnerException;
         }
      }
      public void Select()
      {
         try
         {
            // Select passes no arguments and returns nothing. Any effect it has is on the wrapped
            // object's side, not on this wrapper.
            value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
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
       public string Text
       {
           get
           {
             object returnItem;
             try
             {
                 returnItem = value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                 // Within the setter, value is the incoming string and this.value is the wrapped
                 // entry. The two must not be swapped, or SetProperty would be sent to the string.
                 this.value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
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
                     // A direct cast: a non-string result throws InvalidCastException, which
                     // escapes the catch.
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
       public System.Int32 Index
       {
           get
           {
             try
             {
                 // Unboxed to Int32 on each read. A result of another type throws
                 // InvalidCastException rather than being converted.
                 return (System.Int32)value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                 // The int is boxed into a one-element array with no bounds check here. An index
                 // outside the list is passed on as is, and any error comes from the wrapped
                 // object via the catch.
                 this.value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {value});
             }
             catch (System.Reflection.TargetInvocationException ex)
             {
                throw ex.InnerException;
             }
          }
       }
    }
}
