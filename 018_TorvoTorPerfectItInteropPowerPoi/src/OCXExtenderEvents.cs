/*
 * Forwards two argument-less calls, GotFocus and LostFocus, to a wrapped object by name through
 * reflection, passing null as the argument list.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
   public class OCXExtenderEvents
   {
      internal object value;

      public OCXExtenderEvents(object value)
      {
         this.value = value;
      }

      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject => this.value;

      public void GotFocus()
      {
         try
         {
            // A null argument array is treated as no arguments, so the target must have a
            // parameterless GotFocus.
            value.GetType().InvokeMember("GotFocus", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
         }
         catch (System.Reflection.TargetInvocationException ex)
         {
            throw ex.InnerException;
         }
      }

      public void LostFocus()
      {
         try
         {
            value.GetType().InvokeMember("LostFocus", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
         }
         catch (System.Reflection.TargetInvocationException ex)
         {
            // Unwrapping keeps the target's own exception type visible to callers.
            throw ex.InnerException;
         }
      }
   }
}
