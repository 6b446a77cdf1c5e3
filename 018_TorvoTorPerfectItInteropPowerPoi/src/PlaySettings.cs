/*
 * Wraps a late-bound play-settings object, turning typed property reads and writes into reflection
 * calls by name on the object kept in value. Flags travel as MsoTriState, ActionVerb as string and
 * StopAfterSlides as int. Application comes back as a newly built Application wrapper, while
 * Parent is returned raw. Nothing is cached between calls, and a TargetInvocationException from
 * any call is replaced by its inner exception.
 */
using System;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PlaySettings
	{
		/// <summary>
		/// The target of every call, supplied once by the constructor. If it is null, every member
		/// fails with NullReferenceException before reaching reflection.
		/// </summary>
		internal object value;

		public PlaySettings (object value)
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
				// Reading Application builds a new wrapper on each call. A null result stays null
				// rather than becoming a wrapper over null.
				try { object value = this.value.GetType ().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : new Application(value); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public object Parent
		{
			get
			{
				// Both branches of the conditional yield value, so the parent comes back exactly
				// as returned, unwrapped.
				try { object value = this.value.GetType ().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : value; }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public string ActionVerb
		{
			get
			{
				// The string cast throws InvalidCastException if the property returns a non-string
				// object. Null passes through as null.
				try { object value = this.value.GetType ().InvokeMember("ActionVerb", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : (string)value; }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("ActionVerb", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState HideWhileNotPlaying
		{
			get
			{
				// A null result would make the unboxing to MsoTriState throw, since the enum is a
				// value type.
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("HideWhileNotPlaying", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				// The MsoTriState is boxed and passed unchanged, not cast to int.
				try { this.value.GetType ().InvokeMember("HideWhileNotPlaying", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState LoopUntilStopped
		{
			get
			{
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("LoopUntilStopped", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("LoopUntilStopped", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState PlayOnEntry
		{
			get
			{
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("PlayOnEntry", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("PlayOnEntry", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState RewindMovie
		{
			get
			{
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("RewindMovie", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("RewindMovie", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState PauseAnimation
		{
			get
			{
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("PauseAnimation", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("PauseAnimation", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public int StopAfterSlides
		{
			get
			{
				// Unboxing demands a boxed int exactly. A boxed short or long would throw
				// InvalidCastException rather than widen or narrow.
				try { return (int)this.value.GetType ().InvokeMember("StopAfterSlides", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				// The int is sent without a range check, so any limit on the slide count is
				// enforced only by the wrapped object. Its error is rethrown unwrapped.
				try { this.value.GetType ().InvokeMember("StopAfterSlides", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 
	}
}
