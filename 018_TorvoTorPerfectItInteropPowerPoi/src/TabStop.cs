/*
 * Wraps a late-bound tab-stop object. Clear invokes the method of that name on it, while Type and
 * Position read and write the matching properties through reflection. Type is exchanged as
 * PpTabStopType and Position as float, and a TargetInvocationException is replaced by its inner
 * exception.
 */
using System;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class TabStop
	{
		internal object value;

		public TabStop (object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get { return value; }
		}

		public void Clear()
		{
			// Clear declares no local, so value here is the field itself. The call passes no
			// arguments, and its return value is discarded.
			try { value.GetType ().InvokeMember ("Clear", BindingFlags.InvokeMethod, null, value, null); }
			catch (TargetInvocationException x) { throw x.InnerException; }
		}

		public Application Application
		{
			get
			{
				try { object value = this.value.GetType ().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : new Application(value); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public object Parent
		{
			get
			{
				try { object value = this.value.GetType ().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : value; }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public PpTabStopType Type
		{
			get
			{
				// Unboxing needs a boxed integer of the enum's underlying type. A null result
				// throws.
				try { return (PpTabStopType)this.value.GetType ().InvokeMember("Type", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				// The enum is sent as its int value rather than as an enum box.
				try { this.value.GetType ().InvokeMember("Type", BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public float Position
		{
			get
			{
				// Position unboxes straight to float, so a boxed double would throw
				// InvalidCastException.
				try { return (float)this.value.GetType ().InvokeMember("Position", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("Position", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 
	}
}
