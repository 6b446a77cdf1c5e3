/*
 * Exposes a late-bound object's action-setting properties as typed members. Each member reads or
 * writes the property of the same name on the object stored at construction, using reflection's
 * InvokeMember. Every member follows the same path: get the wrapped object's runtime type, get or
 * set the named property, then cast the result, wrap it in another wrapper class, or return it
 * raw. A TargetInvocationException raised inside the call is unwrapped, so the caller receives the
 * wrapped object's own exception.
 */
using System;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class ActionSetting
	{
		/// <summary>
		/// The wrapped object. It is assigned by the constructor with no null check, so a null here
		/// makes every member throw NullReferenceException at GetType.
		/// </summary>
		internal object value;

		public ActionSetting (object value)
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
				// The local named value shadows the field, so this.value is the wrapped object and
				// value is the result. A null result gives null rather than an Application wrapper
				// around null.
				try { object value = this.value.GetType ().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : new Application(value); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public object Parent
		{
			get
			{
				// Both branches of the conditional yield value, so the parent comes back
				// unwrapped, and callers must choose a wrapper themselves.
				try { object value = this.value.GetType ().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : value; }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public PpActionType Action
		{
			get
			{
				// Unboxing straight to PpActionType needs the returned box to hold the enum's
				// underlying integer type. A null result throws here instead of giving a default.
				try { return (PpActionType)this.value.GetType ().InvokeMember("Action", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				// Inside the setter, value is the new enum and this.value is the wrapped object.
				// The enum is sent cast to int, whereas the MsoTriState setters below pass the
				// enum box itself.
				try { this.value.GetType ().InvokeMember("Action", BindingFlags.SetProperty, null, this.value, new object[] { (int)value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public string ActionVerb
		{
			get
			{
				try { object value = this.value.GetType ().InvokeMember("ActionVerb", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : (string)value; }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("ActionVerb", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState AnimateAction
		{
			get
			{
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("AnimateAction", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("AnimateAction", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public string Run
		{
			get
			{
				try { object value = this.value.GetType ().InvokeMember("Run", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : (string)value; }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("Run", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public string SlideShowName
		{
			get
			{
				try { object value = this.value.GetType ().InvokeMember("SlideShowName", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : (string)value; }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("SlideShowName", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Hyperlink Hyperlink
		{
			get
			{
				// A null hyperlink yields null. Otherwise each read builds a new Hyperlink wrapper
				// around the returned object.
				try { object value = this.value.GetType ().InvokeMember("Hyperlink", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : new Hyperlink(value); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public SoundEffect SoundEffect
		{
			get
			{
				try { object value = this.value.GetType ().InvokeMember("SoundEffect", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : new SoundEffect(value); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState ShowAndReturn
		{
			get
			{
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("ShowAndReturn", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("ShowAndReturn", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 
	}
}
