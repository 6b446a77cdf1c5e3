/*
 * Holds a late-bound slide events object and hands it back unchanged through VSTOObject; it
 * exposes no other members.
 */
using Microsoft.Office.Core;
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class SldEvents
    {
        internal Object value;
        public SldEvents(Object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject { get { return value; } }
    }
}
