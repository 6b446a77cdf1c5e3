/*
 * Stores a wrapped object and gives access to it only through VSTOObject; no calls are forwarded.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
   public class OLEControl
   {
      internal object value;

      public OLEControl(object value)
      {
         this.value = value;
      }

      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject => this.value;
   }
}
