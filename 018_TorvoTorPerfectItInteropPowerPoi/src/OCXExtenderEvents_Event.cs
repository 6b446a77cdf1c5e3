/*
 * Holds a wrapped object and exposes it only through VSTOObject; it forwards no calls of its own.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
   public class OCXExtenderEvents_Event
   {
      internal object value;

      public OCXExtenderEvents_Event(object value)
      {
         this.value = value;
      }

      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject => this.value;
   }
}
