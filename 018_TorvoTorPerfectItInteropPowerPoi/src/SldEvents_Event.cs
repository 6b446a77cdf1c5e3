/*
 * Holds an untyped object with no forwarded members; the object is exposed publicly only through
 * the obsolete VSTOObject property.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
using System;

public class SldEvents_Event {
    internal object value;

    public SldEvents_Event(object value) {
        this.value = value;
    }
    
    [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject {
        get {
                return this.value;
        }
    }
}
}
