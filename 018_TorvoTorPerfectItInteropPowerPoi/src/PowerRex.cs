/*
 * Wraps a late-bound object and forwards a single OnAsfEncoderEvent call to it by name through
 * reflection.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PowerRex
	{
		internal object value;
		public PowerRex(object value) { this.value = value; }
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return this.value; } }
		/// <summary>
		/// Both arguments are passed as given, in the order erorCode then bstrErrorDesc; neither is
		/// checked or converted.
		/// </summary>
		public void OnAsfEncoderEvent([In, MarshalAs(UnmanagedType.Struct)] object erorCode, [In, MarshalAs(UnmanagedType.Struct)] object bstrErrorDesc)
		{
			object[] parameters = new object[] {
				erorCode,
				bstrErrorDesc};
			try { this.value.GetType().InvokeMember("OnAsfEncoderEvent", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters); }
			catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
		}
	}
}
