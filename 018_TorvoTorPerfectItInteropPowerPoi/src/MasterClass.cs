/*
 * Wraps a late-bound slide master object and exposes its methods and properties as typed members.
 * Each member calls Type.InvokeMember by name on the stored object. Object results are wrapped in
 * the matching wrapper class of this namespace, strings and Office core interfaces are cast, and
 * value types are unboxed; a null object result stays null. Every member unwraps
 * TargetInvocationException, so callers see the exception raised by the target itself. The wrapper
 * holds no state beyond the wrapped object and imposes no order on calls.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Vbe.Interop;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class MasterClass
	{
		/// <summary>
		/// The wrapped target. It is internal so other wrappers in this assembly can unwrap it when
		/// passing it back, as the ColorScheme setter does with value.value.
		/// </summary>
		internal object value;
		/// <summary>
		/// The constructor does no null check, so a null value makes every later member throw
		/// NullReferenceException from GetType(); that exception is not caught by the
		/// TargetInvocationException handlers.
		/// </summary>
		public MasterClass(object value) { this.value = value; }
		/// <summary>
		/// Hands out the raw wrapped object for code that needs a member this wrapper does not
		/// expose; any use of it raises an obsolete warning at compile time.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return this.value; } }
		/// <summary>
		/// The wrapper keeps its reference after the call and does not clear value, so later
		/// members still invoke on the same target.
		/// </summary>
		public void Delete()
		{
			// InvokeMember wraps any exception thrown by the target in TargetInvocationException;
			// rethrowing InnerException gives the caller the target's own exception type instead
			// of the reflection wrapper.
			try { this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); }
			catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
		}
		/// <summary>
		/// themeName is passed unchanged as the single argument, so a null name reaches the target
		/// as null.
		/// </summary>
		public void ApplyTheme([In, MarshalAs(UnmanagedType.Struct)] string themeName)
		{
			object[] parameters = new object[] {
				themeName};
			try { this.value.GetType().InvokeMember("ApplyTheme", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters); }
			catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
		}
		/// <summary>
		/// The target's result is returned as a plain object without a wrapper; a null result comes
		/// back as null.
		/// </summary>
		public object GetLifetimeService()
		{
			try { object result =  this.value.GetType().InvokeMember("GetLifetimeService", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); return result != null ? result : null; }
			catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
		}
		public object InitializeLifetimeService()
		{
			try { object result =  this.value.GetType().InvokeMember("InitializeLifetimeService", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); return result != null ? result : null; }
			catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
		}
		/// <summary>
		/// Each read builds a new Application wrapper, so two reads give two distinct wrapper
		/// instances over whatever object the target returns.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.PowerPoint.Application Application
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? new TorvoTor.PerfectIt.Interop.PowerPoint.Application(result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		/// <summary>
		/// Left as a raw object rather than a wrapper, so callers must choose a wrapper type for it
		/// themselves.
		/// </summary>
		public object Parent
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? result : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		/// <summary>
		/// Like the other object-valued getters, this wraps a non-null result and lets a null
		/// result through as null rather than an empty wrapper.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.PowerPoint.Shapes Shapes
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("Shapes", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? new TorvoTor.PerfectIt.Interop.PowerPoint.Shapes(result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.HeadersFooters HeadersFooters
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("HeadersFooters", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? new TorvoTor.PerfectIt.Interop.PowerPoint.HeadersFooters(result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.ColorScheme ColorScheme
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("ColorScheme", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? new TorvoTor.PerfectIt.Interop.PowerPoint.ColorScheme(result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				// Sends the object held inside the given ColorScheme, not the wrapper itself;
				// assigning null throws NullReferenceException at value.value, which is not caught
				// here because it is not a TargetInvocationException.
				try { this.value.GetType().InvokeMember("ColorScheme", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		/// <summary>
		/// The result is wrapped as a ShapeRange, so callers reach the background through the
		/// ShapeRange wrapper's members.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.PowerPoint.ShapeRange Background
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("Background", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? new TorvoTor.PerfectIt.Interop.PowerPoint.ShapeRange(result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public string Name
		{
			get
			{
				// A non-null result that is not a string makes the cast throw
				// InvalidCastException.
				try { object result =  this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? ((string) result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				try { this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		/// <summary>
		/// Unboxed straight to float, so a null result throws NullReferenceException and a boxed
		/// value of another numeric type, such as a double 540.0, throws InvalidCastException
		/// instead of converting.
		/// </summary>
		public float Height
		{
			get
			{
				try
				{
					return (float) this.value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		/// <summary>
		/// Same unboxing rule as Height: only a boxed float succeeds.
		/// </summary>
		public float Width
		{
			get
			{
				try
				{
					return (float) this.value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.TextStyles TextStyles
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("TextStyles", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? new TorvoTor.PerfectIt.Interop.PowerPoint.TextStyles(result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.Hyperlinks Hyperlinks
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("Hyperlinks", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? new TorvoTor.PerfectIt.Interop.PowerPoint.Hyperlinks(result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		/// <summary>
		/// Cast to the Office core interface instead of wrapped; a result that does not implement
		/// Scripts makes the cast throw InvalidCastException.
		/// </summary>
		public Microsoft.Office.Core.Scripts Scripts
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("Scripts", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? ((Microsoft.Office.Core.Scripts) result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.Design Design
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("Design", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? new TorvoTor.PerfectIt.Interop.PowerPoint.Design(result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.TimeLine TimeLine
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("TimeLine", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? new TorvoTor.PerfectIt.Interop.PowerPoint.TimeLine(result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.SlideShowTransition SlideShowTransition
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("SlideShowTransition", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? new TorvoTor.PerfectIt.Interop.PowerPoint.SlideShowTransition(result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.CustomLayouts CustomLayouts
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("CustomLayouts", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? new TorvoTor.PerfectIt.Interop.PowerPoint.CustomLayouts(result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public Microsoft.Office.Core.OfficeTheme Theme
		{
			get
			{
				// Cast directly to OfficeTheme with the same rule as Scripts: no wrapper, and a
				// non-matching result throws InvalidCastException.
				try { object result =  this.value.GetType().InvokeMember("Theme", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? ((Microsoft.Office.Core.OfficeTheme) result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public Microsoft.Office.Core.MsoBackgroundStyleIndex BackgroundStyle
		{
			get
			{
				try
				{
					// Unboxed straight to the enum with no int step in between, and with no range
					// check on the value.
					return (Microsoft.Office.Core.MsoBackgroundStyleIndex) this.value.GetType().InvokeMember("BackgroundStyle", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				// The enum is sent boxed as its own type, not converted to int first.
				try { this.value.GetType().InvokeMember("BackgroundStyle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.CustomerData CustomerData
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("CustomerData", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? new TorvoTor.PerfectIt.Interop.PowerPoint.CustomerData(result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.Guides Guides
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("Guides", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? new TorvoTor.PerfectIt.Interop.PowerPoint.Guides(result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
	}
}
