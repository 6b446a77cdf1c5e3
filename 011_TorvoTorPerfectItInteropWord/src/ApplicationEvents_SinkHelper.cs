/*
 * Holds a late-bound object and exposes it only through VSTOObject; this wrapper forwards no
 * calls.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class ApplicationEvents_SinkHelper
	{
		internal Object value;

		public ApplicationEvents_SinkHelper(Object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject => value;
	}
}
