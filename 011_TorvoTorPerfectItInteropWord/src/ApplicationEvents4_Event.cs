/*
 * Holds an untyped object and exposes it only through an Obsolete property. It forwards no calls
 * and adds no behavior of its own.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    public class ApplicationEvents4_Event : object
    {
        internal object value;
        
        public ApplicationEvents4_Event(object value) : 
                base()
        {
            this.value = value;
        }
        
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }
    }
}
