/*
 * Exposes one late-bound ruler-level object's FirstMargin and LeftMargin as float properties,
 * along with its Application and Parent. Each is read or written by name through reflection on the
 * stored object. Getters unbox the result directly, setters forward the boxed float, and a
 * TargetInvocationException is replaced by its inner exception.
 */
using System;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class RulerLevel
	{
		/// <summary>
		/// Assigned by the constructor without a null check. A null makes every member throw at
		/// GetType.
		/// </summary>
		internal object value;

		public RulerLevel (object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get { return value; }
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

		public float FirstMargin
		{
			get
			{
				// The unboxing cast requires a boxed float. A null or double result throws instead
				// of converting.
				try { return (float)this.value.GetType ().InvokeMember("FirstMargin", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				// The margin is forwarded with no range check here, so only the wrapped object can
				// reject it.
				try { this.value.GetType ().InvokeMember("FirstMargin", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public float LeftMargin
		{
			get
			{
				try { return (float)this.value.GetType ().InvokeMember("LeftMargin", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("LeftMargin", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 
	}
}
