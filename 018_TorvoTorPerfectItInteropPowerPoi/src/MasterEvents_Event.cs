/*
 * Holds a late-bound master events object and exposes only its raw form through VSTOObject.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	
	public class MasterEvents_Event
	{
		internal object value;
		public MasterEvents_Event(object value) { this.value = value; }
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return this.value; } }
	}
}
