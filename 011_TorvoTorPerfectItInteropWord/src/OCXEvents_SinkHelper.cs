/*
 * Forwards GotFocus and LostFocus by name to a wrapped late-bound object through reflection, with
 * no arguments. Where the target throws, its own exception is rethrown instead of the
 * TargetInvocationException.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class OCXEvents_SinkHelper
	{
		/// <summary>
		/// Must be non-null before any call, because each call starts with GetType on it.
		/// </summary>
		internal Object value;

		public OCXEvents_SinkHelper(Object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject => value;

		public void GotFocus()
		{
			try
			{
				this.value.GetType().InvokeMember("GotFocus",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		public void LostFocus()
		{
			try
			{
				this.value.GetType().InvokeMember("LostFocus",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
}
