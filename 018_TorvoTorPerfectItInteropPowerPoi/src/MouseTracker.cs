/*
 * Wraps an object and forwards OnTrack and EndTrack to it by name through reflection. Each call
 * carries an X and a Y coordinate. Both methods build the same two-element argument array, so the
 * target's methods must accept two parameters in X, Y order.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
   public class MouseTracker
   {
      internal object value;

      public MouseTracker(object value)
      {
         this.value = value;
      }

      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject => this.value;

      public void OnTrack([In, MarshalAs(UnmanagedType.Struct)] float X, [In, MarshalAs(UnmanagedType.Struct)] float Y)
      {
         // The floats are boxed in order, and the binder matches them against the target's
         // parameter types at call time.
         var parameters = new object[] { X, Y };

         try
         {
            value.GetType().InvokeMember("OnTrack", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
         }
         catch (System.Reflection.TargetInvocationException ex)
         {
            throw ex.InnerException;
         }
      }

      public void EndTrack([In, MarshalAs(UnmanagedType.Struct)] float X, [In, MarshalAs(UnmanagedType.Struct)] float Y)
      {
         var parameters = new object[] { X, Y };

         try
         {
            value.GetType().InvokeMember("EndTrack", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
         }
         catch (System.Reflection.TargetInvocationException ex)
         {
            // Only TargetInvocationException is unwrapped; errors raised by InvokeMember itself
            // propagate as they are.
            throw ex.InnerException;
         }
      }
   }
}
