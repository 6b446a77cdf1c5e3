/*
 * Forwards OnMouseDown by name, through reflection, to the wrapped object held in value. The
 * member is looked up only when the call is made, so a missing method fails then and not at
 * construction.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
   public class MouseDownHandler
   {
      internal object value;

      public MouseDownHandler(object value)
      {
         this.value = value;
      }

      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject => this.value;

      public void OnMouseDown([In, MarshalAs(UnmanagedType.Struct)] object activeWin)
      {
         var parameters = new object[] { activeWin };

         try
         {
            value.GetType().InvokeMember("OnMouseDown", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
         }
         catch (System.Reflection.TargetInvocationException ex)
         {
            // Rethrows the wrapped method's own exception, so callers do not see the reflection
            // wrapper around it.
            throw ex.InnerException;
         }
      }
   }
}
