/*
 * Stores an object and hands it back untouched through the Obsolete VSTOObject property. No member
 * of it is forwarded.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    
    public class SldEvents_SinkHelper {
        
        internal object value;
        
        public SldEvents_SinkHelper(object value) {
            this.value = value;
        }
        
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }
    }
}
