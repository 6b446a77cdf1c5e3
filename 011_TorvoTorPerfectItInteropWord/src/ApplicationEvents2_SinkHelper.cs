/*
 * Forwards the no-argument calls Startup, Quit and DocumentChange to a wrapped late-bound object
 * through reflection. Each call looks the member up by name on the object's runtime type when it
 * is invoked, so a missing member only fails at that call.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class ApplicationEvents2_SinkHelper
	{
		/// <summary>
		/// Must be non-null before any forwarding call, because each call starts with GetType on
		/// it.
		/// </summary>
		internal Object value;

		public ApplicationEvents2_SinkHelper(Object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject => value;

		public void Startup()
		{
			try
			{
				this.value.GetType().InvokeMember("Startup",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				// Unwraps the reflection wrapper so callers get the exception the target itself
				// threw.
				throw ex.InnerException;
			}
		}
		public void Quit()
		{
			try
			{
				this.value.GetType().InvokeMember("Quit",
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
		public void DocumentChange()
		{
			try
			{
				this.value.GetType().InvokeMember("DocumentChange",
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
