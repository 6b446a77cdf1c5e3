/*
 * Gives typed access to a wrapped object's lifetime-service calls and to its position, size,
 * visibility and naming properties. Each is read, written or called by name through reflection at
 * the time of use. Getters unbox or cast the returned object to the property type, setters send
 * the new value as a one-element argument array, and the two lifetime calls return their result
 * untouched. No state is kept beyond the wrapped object, so every access reaches it afresh, and
 * exceptions thrown inside it surface unwrapped.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
   public class OLEControlClass
   {
      /// <summary>
      /// Every member shares this wrapped object, which can be any object whose members match these
      /// names. A null here makes each call fail at GetType with NullReferenceException.
      /// </summary>
      internal object value;

      public OLEControlClass(object value)
      {
         this.value = value;
      }

      /// <summary>
      /// Hands out the wrapped object directly; the Obsolete attribute turns each use into a
      /// compiler warning.
      /// </summary>
      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject => this.value;

      public object GetLifetimeService()
      {
         try
         {
            // Both lifetime calls take no arguments and return the target's result as a plain
            // object, which may be null.
            return value.GetType().InvokeMember("GetLifetimeService", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
         }
         catch (System.Reflection.TargetInvocationException ex)
         {
            throw ex.InnerException;
         }
      }

      public object InitializeLifetimeService()
      {
         try
         {
            return value.GetType().InvokeMember("InitializeLifetimeService", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
         }
         catch (System.Reflection.TargetInvocationException ex)
         {
            throw ex.InnerException;
         }
      }

      public bool Visible
      {
         get
         {
            try
            {
               // Unboxing to bool throws NullReferenceException on a null result and
               // InvalidCastException on any other type.
               return (bool)value.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
               // The bare value is the setter's incoming bool, and this.value names the wrapped
               // object that receives it.
               this.value.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
               throw ex.InnerException;
            }
         }
      }

      public float Left
      {
         get
         {
            try
            {
               // The result must be exactly a boxed float, so a boxed int such as 10 throws
               // InvalidCastException rather than converting to 10f.
               return (float)value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
               // The float is boxed into the argument array, and the binder checks it against the
               // target property's type at call time.
               this.value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
               throw ex.InnerException;
            }
         }
      }

      public float Top
      {
         get
         {
            try
            {
               return (float)value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
               this.value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
               throw ex.InnerException;
            }
         }
      }

      public float Height
      {
         get
         {
            try
            {
               return (float)value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
               this.value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
               throw ex.InnerException;
            }
         }
      }

      public float Width
      {
         get
         {
            try
            {
               return (float)value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
               this.value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
               throw ex.InnerException;
            }
         }
      }

      public int ZOrderPosition
      {
         get
         {
            try
            {
               // ZOrderPosition has no setter here and needs a boxed int, so any other numeric
               // type fails the unboxing.
               return (int)value.GetType().InvokeMember("ZOrderPosition", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
            try
            {
               var result = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null);
               // A null result is returned as null, and a non-string result throws
               // InvalidCastException.
               return result != null ? (string)result : null;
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
               // A null name is forwarded as a null argument, with no check made by the wrapper.
               this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
               throw ex.InnerException;
            }
         }
      }

      public string AltHTML
      {
         get
         {
            try
            {
               var result = value.GetType().InvokeMember("AltHTML", System.Reflection.BindingFlags.GetProperty, null, value, null);
               // Uses the same null pass-through as Name, so only a string or null is accepted.
               return result != null ? (string)result : null;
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
               this.value.GetType().InvokeMember("AltHTML", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
               // Only TargetInvocationException is unwrapped; a missing member raises
               // InvokeMember's own exception directly.
               throw ex.InnerException;
            }
         }
      }
   }
}
