/*
 * Wraps a late-bound object and forwards OnAsfEncoderEvent, GetLifetimeService and
 * InitializeLifetimeService to it by name through Type.InvokeMember. Exceptions from the target
 * are unwrapped from TargetInvocationException before they reach the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PowerRexClass
	{
		internal object value;
		public PowerRexClass(object value) { this.value = value; }
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return this.value; } }
		/// <summary>
		/// Arguments go through unchanged in the order erorCode, bstrErrorDesc.
		/// </summary>
		public void OnAsfEncoderEvent([In, MarshalAs(UnmanagedType.Struct)] object erorCode, [In, MarshalAs(UnmanagedType.Struct)] object bstrErrorDesc)
		{
			object[] parameters = new object[] {
				erorCode,
				bstrErrorDesc};
			try { this.value.GetType().InvokeMember("OnAsfEncoderEvent", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters); }
			catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
		}
		/// <summary>
		/// The lifetime service object is returned raw, not wrapped; a null result stays null.
		/// </summary>
		public object GetLifetimeService()
		{
			try { object result =  this.value.GetType().InvokeMember("GetLifetimeService", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); return result != null ? result : null; }
			catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
		}
		/// <summary>
		/// Returns whatever the target's InitializeLifetimeService yields, unchanged.
		/// </summary>
		public object InitializeLifetimeService()
		{
			try { object result =  this.value.GetType().InvokeMember("InitializeLifetimeService", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); return result != null ? result : null; }
			catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
		}
	}
}
