/*
 * Wraps a late-bound web-options object and exposes its settings as typed properties. Each member
 * calls Type.InvokeMember by name on the stored object and unwraps TargetInvocationException so
 * the target's own exception reaches the caller. PpFrameColors and PpHTMLVersion pass through int
 * in both directions, while the Office core enums are unboxed and sent as themselves. FolderSuffix
 * is read-only here, and UseDefaultFolderSuffix is the only member of this wrapper that acts on
 * the folder suffix.
 */
using System;
using Microsoft.Office.Core;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class WebOptions
	{
		internal object value;
		public WebOptions(object value) { this.value = value; }
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return this.value; } }
		/// <summary>
		/// Takes no arguments; since FolderSuffix has no setter in this wrapper, this call is the
		/// only way to change the suffix through it.
		/// </summary>
		public void UseDefaultFolderSuffix()
		{
			try { this.value.GetType().InvokeMember("UseDefaultFolderSuffix", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); }
			catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
		}
		public Microsoft.Office.Core.MsoTriState IncludeNavigation
		{
			get
			{
				try
				{
					// Unboxed straight to MsoTriState, so a null result throws
					// NullReferenceException; the value is not range checked.
					return (Microsoft.Office.Core.MsoTriState) this.value.GetType().InvokeMember("IncludeNavigation", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				// Sent boxed as the enum itself rather than as an int.
				try { this.value.GetType().InvokeMember("IncludeNavigation", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public PpFrameColors FrameColors
		{
			get
			{
				try
				{
					// Unboxed as int and then converted to PpFrameColors, so the target must
					// return a boxed int; an int with no named member still converts.
					return (PpFrameColors) ((int) this.value.GetType().InvokeMember("FrameColors", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				// Sent as a plain boxed int, matching the getter's int unboxing.
				try { this.value.GetType().InvokeMember("FrameColors", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int) value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public Microsoft.Office.Core.MsoTriState ResizeGraphics
		{
			get
			{
				try
				{
					// The same MsoTriState unboxing rule as IncludeNavigation applies here and in
					// each tri-state property that follows.
					return (Microsoft.Office.Core.MsoTriState) this.value.GetType().InvokeMember("ResizeGraphics", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				try { this.value.GetType().InvokeMember("ResizeGraphics", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public Microsoft.Office.Core.MsoTriState ShowSlideAnimation
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoTriState) this.value.GetType().InvokeMember("ShowSlideAnimation", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				// Like each tri-state setter in this class, this passes the boxed enum unchanged.
				try { this.value.GetType().InvokeMember("ShowSlideAnimation", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public Microsoft.Office.Core.MsoTriState OrganizeInFolder
		{
			get
			{
				try
				{
					// A null result throws here instead of returning a default tri-state.
					return (Microsoft.Office.Core.MsoTriState) this.value.GetType().InvokeMember("OrganizeInFolder", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				try { this.value.GetType().InvokeMember("OrganizeInFolder", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public Microsoft.Office.Core.MsoTriState UseLongFileNames
		{
			get
			{
				try
				{
					// Unboxed with no int step, unlike FrameColors.
					return (Microsoft.Office.Core.MsoTriState) this.value.GetType().InvokeMember("UseLongFileNames", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				try { this.value.GetType().InvokeMember("UseLongFileNames", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public Microsoft.Office.Core.MsoTriState RelyOnVML
		{
			get
			{
				try
				{
					// The same direct unboxing to MsoTriState applies here.
					return (Microsoft.Office.Core.MsoTriState) this.value.GetType().InvokeMember("RelyOnVML", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				try { this.value.GetType().InvokeMember("RelyOnVML", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public Microsoft.Office.Core.MsoTriState AllowPNG
		{
			get
			{
				try
				{
					// The same direct unboxing to MsoTriState applies here.
					return (Microsoft.Office.Core.MsoTriState) this.value.GetType().InvokeMember("AllowPNG", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				try { this.value.GetType().InvokeMember("AllowPNG", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public Microsoft.Office.Core.MsoScreenSize ScreenSize
		{
			get
			{
				try
				{
					// Unboxed straight to MsoScreenSize; a result that is neither that enum nor
					// its underlying type throws InvalidCastException.
					return (Microsoft.Office.Core.MsoScreenSize) this.value.GetType().InvokeMember("ScreenSize", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				try { this.value.GetType().InvokeMember("ScreenSize", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public Microsoft.Office.Core.MsoEncoding Encoding
		{
			get
			{
				try
				{
					// Unboxed straight to MsoEncoding, with the same throwing rule as ScreenSize.
					return (Microsoft.Office.Core.MsoEncoding) this.value.GetType().InvokeMember("Encoding", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				try { this.value.GetType().InvokeMember("Encoding", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public string FolderSuffix
		{
			get
			{
				// Getter only; a null result comes back as null, and a non-string result throws
				// InvalidCastException.
				try { object result =  this.value.GetType().InvokeMember("FolderSuffix", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? ((string) result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public Microsoft.Office.Core.MsoTargetBrowser TargetBrowser
		{
			get
			{
				try
				{
					// Unboxed straight to MsoTargetBrowser, with no range check.
					return (Microsoft.Office.Core.MsoTargetBrowser) this.value.GetType().InvokeMember("TargetBrowser", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				try { this.value.GetType().InvokeMember("TargetBrowser", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public PpHTMLVersion HTMLVersion
		{
			get
			{
				try
				{
					// Follows the same int path as PublishObject.HTMLVersion: a boxed int is
					// required, and the enum value is not validated.
					return (PpHTMLVersion) ((int) this.value.GetType().InvokeMember("HTMLVersion", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				// Converted to int before sending, matching the getter.
				try { this.value.GetType().InvokeMember("HTMLVersion", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int) value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
	}
}
