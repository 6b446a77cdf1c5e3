/*
 * Forwards delegate-style calls by name, through reflection, to a wrapped object, making one
 * reflective call per member with the arguments packed in parameter order. Exceptions raised by
 * the wrapped object are rethrown as themselves rather than as TargetInvocationException. Only the
 * invocation list is reshaped: an array result is folded into a single delegate before it is
 * returned.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
   public class OCXExtenderEvents_LostFocusEventHandler
   {
      /// <summary>
      /// Every reflective call targets this object, which is stored without checks. Each member
      /// calls GetType on it, so a null here makes each one throw NullReferenceException.
      /// </summary>
      internal object value;

      public OCXExtenderEvents_LostFocusEventHandler(object value)
      {
         this.value = value;
      }

      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject => this.value;

      public void Invoke()
      {
         try
         {
            // Passing null for the arguments means the wrapped Invoke is matched as parameterless.
            value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
         }
         catch (System.Reflection.TargetInvocationException ex)
         {
            throw ex.InnerException;
         }
      }

      public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.StreamingContext context)
      {
         // info and context go in that order, and context is a struct, so it is boxed as a copy.
         var parameters = new object[] { info, context };

         try
         {
            value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
         }
         catch (System.Reflection.TargetInvocationException ex)
         {
            throw ex.InnerException;
         }
      }

      public Delegate GetInvocationList()
      {
         try
         {
            // For an array result, Combine with zero entries gives null, and entries of differing
            // delegate types make it throw ArgumentException.
            var result = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            // Null stays null; an array of delegates is combined into one delegate, and any other
            // non-null result must itself be a Delegate.
            if (result is Delegate[] list)
               return Delegate.Combine(list);
            // This line is reached for null or a non-array result; a result of any other type
            // throws InvalidCastException at the cast.
            return result != null ? (Delegate)result : null;
         }
         catch (System.Reflection.TargetInvocationException ex)
         {
            throw ex.InnerException;
         }
      }

      public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args)
      {
         var parameters = new object[] { args };

         try
         {
            // Returns whatever the wrapped DynamicInvoke returns, null included, without any cast.
            return value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
         }
         catch (System.Reflection.TargetInvocationException ex)
         {
            throw ex.InnerException;
         }
      }

      public object Clone()
      {
         try
         {
            return value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
         }
         catch (System.Reflection.TargetInvocationException ex)
         {
            throw ex.InnerException;
         }
      }

      public System.Reflection.MethodInfo Method
      {
         get
         {
            try
            {
               var result = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
               // The cast succeeds only for a MethodInfo, and null is returned as null.
               return result != null ? (System.Reflection.MethodInfo)result : null;
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
               throw ex.InnerException;
            }
         }
      }

      public object Target
      {
         get
         {
            try
            {
               // Target is returned as a plain object, and a null result comes back as null.
               return value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
               throw ex.InnerException;
            }
         }
      }
   }
}
