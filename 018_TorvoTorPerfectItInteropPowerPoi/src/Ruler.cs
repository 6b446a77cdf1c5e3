/*
 * Gives typed access to a late-bound ruler object by reading its Application, Parent, TabStops and
 * Levels properties by name through reflection. The TabStops and Levels results are wrapped in new
 * TabStops and RulerLevels objects on every read. A null result stays null, and a
 * TargetInvocationException is replaced by its inner exception.
 */
using System;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class Ruler
	{
		internal object value;

		public Ruler (object value)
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

		public TabStops TabStops
		{
			get
			{
				try { object value = this.value.GetType ().InvokeMember("TabStops", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : new TabStops(value); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public RulerLevels Levels
		{
			get
			{
				// Levels has no setter. Each read gives a new RulerLevels wrapper over whatever
				// the wrapped object returns.
				try { object value = this.value.GetType ().InvokeMember("Levels", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : new RulerLevels(value); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 
	}
}
