/*
 * Exposes properties of a wrapped object, held in value, by reading and writing them by name
 * through reflection. Each getter asks for the property and unboxes or casts the result, and each
 * setter passes the new value as a one-element array. Errors that the wrapped object raises come
 * back unwrapped from TargetInvocationException, so callers catch the same exceptions they would
 * get from direct calls. Nothing is cached, so every read goes to the wrapped object.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
   public class OCXExtender
   {
      /// <summary>
      /// Every member reads from and writes to this object. The constructor stores it as given,
      /// null included, and a null makes every member throw NullReferenceException at GetType.
      /// </summary>
      internal object value;

      public OCXExtender(object value)
      {
         this.value = value;
      }

      /// <summary>
      /// Returns the wrapped object itself, so changes made through it are seen by this wrapper;
      /// the Obsolete attribute makes every use a compiler warning.
      /// </summary>
      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject => this.value;

      public bool Visible
      {
         get
         {
            try
            {
               // Unboxing to bool requires the result to be a boxed bool. A null result throws
               // NullReferenceException, and any other type throws InvalidCastException.
               return (bool)value.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.GetProperty, null, value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
               // Only TargetInvocationException is unwrapped; a wrong member name raises
               // InvokeMember's own exception directly.
               throw ex.InnerException;
            }
         }

         set
         {
            try
            {
               // Inside a setter, value is the new property value and this.value is the wrapped
               // object, which is why both uses of the field carry an explicit this.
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
               // Unboxing needs an exact boxed float, so a boxed double such as 12.5 throws
               // InvalidCastException even though the number would fit.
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
               // This property is read-only here, with no setter offered, and the result must be a
               // boxed int to unbox.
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
               // A null result passes through as null, and any non-string result throws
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
               // Uses the same null pass-through as Name; the cast fails for any result that is
               // not a string.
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
               // A null string is passed on unchanged as the single argument.
               this.value.GetType().InvokeMember("AltHTML", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
               throw ex.InnerException;
            }
         }
      }
   }
}
