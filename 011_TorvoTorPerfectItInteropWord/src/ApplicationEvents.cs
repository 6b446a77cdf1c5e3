/*
 * Holds whatever object the constructor receives and returns that same reference from VSTOObject,
 * adding no behavior of its own.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class ApplicationEvents
	{
		internal object value;

        public ApplicationEvents(object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return value; }
        }
	}
}
