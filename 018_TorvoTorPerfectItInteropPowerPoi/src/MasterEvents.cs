/*
 * Holds a late-bound master events object and hands it back through VSTOObject.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class MasterEvents
	{
		internal object value;
		public MasterEvents(object value) { this.value = value; }
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return this.value; } }
	}
}
