/*
 * Presents a late-bound font object as typed properties, each a reflection call that reads or
 * writes the property of the same name on the object kept in the value field. Tri-state flags are
 * unboxed straight to MsoTriState, sizes and offsets to float, and names to string. The Color
 * result is wrapped in a new ColorFormat, while Parent alone comes back raw. Nothing is cached, so
 * every read goes back to the wrapped object and sees changes made elsewhere. A
 * TargetInvocationException is unwrapped and its inner exception rethrown, while reflection errors
 * such as a missing member name pass through as thrown.
 */
using System;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class Font
	{
		/// <summary>
		/// The object every member forwards to. Internal access lets code elsewhere in the assembly
		/// read the raw object, and nothing guards against null.
		/// </summary>
		internal object value;

		public Font (object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Returns the wrapped object as is. The Obsolete attribute raises a compiler warning at
		/// every use.
		/// </summary>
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
				// The conditional returns value in both branches, so the parent object, or null,
				// is handed back without a wrapper.
				try { object value = this.value.GetType ().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : value; }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public ColorFormat Color
		{
			get
			{
				// Each read builds a new ColorFormat around the returned object, so two reads give
				// distinct wrappers. A null result stays null.
				try { object value = this.value.GetType ().InvokeMember("Color", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : new ColorFormat(value); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState Bold
		{
			get
			{
				// Unboxing to MsoTriState succeeds only if the box holds the enum's underlying
				// integer type. A null result would throw NullReferenceException instead of giving
				// a value.
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("Bold", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				// The enum is boxed as MsoTriState and passed as the single argument. Here value
				// is the setter's parameter and this.value is the wrapped object.
				try { this.value.GetType ().InvokeMember("Bold", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState Italic
		{
			get
			{
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("Italic", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("Italic", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState Shadow
		{
			get
			{
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("Shadow", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("Shadow", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState Emboss
		{
			get
			{
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("Emboss", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("Emboss", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState Underline
		{
			get
			{
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("Underline", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("Underline", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState Subscript
		{
			get
			{
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("Subscript", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("Subscript", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState Superscript
		{
			get
			{
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("Superscript", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("Superscript", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public float BaselineOffset
		{
			get
			{
				// The cast unboxes to float exactly, so a box holding a double or an integer would
				// throw InvalidCastException rather than convert.
				try { return (float)this.value.GetType ().InvokeMember("BaselineOffset", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("BaselineOffset", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		/// <summary>
		/// Embedded and Embeddable have only getters, so assigning them does not compile.
		/// </summary>
		public Microsoft.Office.Core.MsoTriState Embedded
		{
			get
			{
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("Embedded", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState Embeddable
		{
			get
			{
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("Embeddable", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public float Size
		{
			get
			{
				try { return (float)this.value.GetType ().InvokeMember("Size", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				// The float is sent boxed as is, with no range check here. A rejection by the
				// wrapped object surfaces as the inner exception rethrown below.
				try { this.value.GetType ().InvokeMember("Size", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public string Name
		{
			get
			{
				// A null result maps to null. Anything else is cast to string, which throws
				// InvalidCastException if the property returns another type.
				try { object value = this.value.GetType ().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : (string)value; }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				// The string is forwarded unchanged, and null is passed along too, with no check
				// here.
				try { this.value.GetType ().InvokeMember("Name", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public string NameFarEast
		{
			get
			{
				// NameFarEast, NameAscii, NameOther and NameComplexScript follow the same string
				// pattern as Name, each with its own property-name literal. A misspelled literal
				// fails only at run time.
				try { object value = this.value.GetType ().InvokeMember("NameFarEast", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : (string)value; }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("NameFarEast", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public string NameAscii
		{
			get
			{
				try { object value = this.value.GetType ().InvokeMember("NameAscii", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : (string)value; }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("NameAscii", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public Microsoft.Office.Core.MsoTriState AutoRotateNumbers
		{
			get
			{
				try { return (Microsoft.Office.Core.MsoTriState)this.value.GetType ().InvokeMember("AutoRotateNumbers", BindingFlags.GetProperty, null, this.value, null); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("AutoRotateNumbers", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public string NameOther
		{
			get
			{
				try { object value = this.value.GetType ().InvokeMember("NameOther", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : (string)value; }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("NameOther", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 

		public string NameComplexScript
		{
			get
			{
				try { object value = this.value.GetType ().InvokeMember("NameComplexScript", BindingFlags.GetProperty, null, this.value, null); return value == null ? null : (string)value; }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
			set
			{
				try { this.value.GetType ().InvokeMember("NameComplexScript", BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		} 
	}
}
