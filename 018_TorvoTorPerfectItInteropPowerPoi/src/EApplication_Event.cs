using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Only stores the given object; it forwards no calls, unlike the handler wrappers.
	/// </summary>
	public class EApplication_Event
	{
		internal Object value;

		public EApplication_Event(Object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public Object VSTOObject
		{
			get { return this.value; }
		}
	}
}
