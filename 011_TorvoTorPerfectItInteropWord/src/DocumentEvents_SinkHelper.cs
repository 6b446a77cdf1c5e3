/*
 * Forwards New, Open and Close by name to a wrapped late-bound object through reflection, with no
 * arguments. The member is resolved on the runtime type at each call, and the target's own
 * exception is rethrown in place of the reflection wrapper.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class DocumentEvents_SinkHelper
	{
		/// <summary>
		/// Must be non-null before any forwarding call, because each call starts with GetType on
		/// it.
		/// </summary>
		internal Object value;

		public DocumentEvents_SinkHelper(Object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject => value;

		public void New()
		{
			try
			{
				this.value.GetType().InvokeMember("New",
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
		public void Open()
		{
			try
			{
				this.value.GetType().InvokeMember("Open",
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
		public void Close()
		{
			try
			{
				this.value.GetType().InvokeMember("Close",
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
