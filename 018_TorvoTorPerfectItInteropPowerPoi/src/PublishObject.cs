/*
 * Wraps a late-bound publish object whose settings are read and written as properties and then
 * acted on by Publish. Each member calls Type.InvokeMember by name on the stored object and
 * unwraps TargetInvocationException. PowerPoint-specific enums travel as plain ints in both
 * directions, while the Office core MsoTriState is unboxed and sent as the enum itself. Object
 * results are wrapped, and null object results stay null.
 */
using System;
using Microsoft.Office.Core;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class PublishObject
	{
		internal object value;
		public PublishObject(object value) { this.value = value; }
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return this.value; } }
		/// <summary>
		/// Passes no arguments: settings such as SourceType, RangeStart, RangeEnd and FileName are
		/// written to the target through the properties below before this call, and the wrapper
		/// checks none of them.
		/// </summary>
		public void Publish()
		{
			try { this.value.GetType().InvokeMember("Publish", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null); }
			catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.Application Application
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? new TorvoTor.PerfectIt.Interop.PowerPoint.Application(result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public object Parent
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? result : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public PpHTMLVersion HTMLVersion
		{
			get
			{
				try
				{
					// Unboxed as int and then converted to PpHTMLVersion, so the target must
					// return a boxed int; any int converts without error, even one that matches no
					// named member.
					return (PpHTMLVersion) ((int) this.value.GetType().InvokeMember("HTMLVersion", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				// Sent as a plain boxed int rather than as the enum, matching the int that the
				// getter unboxes.
				try { this.value.GetType().InvokeMember("HTMLVersion", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int) value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public PpPublishSourceType SourceType
		{
			get
			{
				try
				{
					// Same int path as HTMLVersion: a boxed int is required, and the enum value is
					// not range checked.
					return (PpPublishSourceType) ((int) this.value.GetType().InvokeMember("SourceType", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				// Converted to int before sending, as HTMLVersion is.
				try { this.value.GetType().InvokeMember("SourceType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int) value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public int RangeStart
		{
			get
			{
				try
				{
					// Unboxed straight to int, so a null or non-int result throws; the wrapper
					// never compares RangeStart with RangeEnd.
					return (int) this.value.GetType().InvokeMember("RangeStart", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				try { this.value.GetType().InvokeMember("RangeStart", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public int RangeEnd
		{
			get
			{
				try
				{
					// Same rule as RangeStart: only a boxed int succeeds.
					return (int) this.value.GetType().InvokeMember("RangeEnd", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				try { this.value.GetType().InvokeMember("RangeEnd", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public string SlideShowName
		{
			get
			{
				// A null result comes back as null, and a non-string result throws
				// InvalidCastException.
				try { object result =  this.value.GetType().InvokeMember("SlideShowName", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? ((string) result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				try { this.value.GetType().InvokeMember("SlideShowName", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		public Microsoft.Office.Core.MsoTriState SpeakerNotes
		{
			get
			{
				try
				{
					// Unlike HTMLVersion, this is unboxed straight to the enum with no int step.
					return (Microsoft.Office.Core.MsoTriState) this.value.GetType().InvokeMember("SpeakerNotes", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				// Sent as a boxed MsoTriState, not as an int.
				try { this.value.GetType().InvokeMember("SpeakerNotes", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
		/// <summary>
		/// The path string is passed through as given, with no check for null or format.
		/// </summary>
		public string FileName
		{
			get
			{
				try { object result =  this.value.GetType().InvokeMember("FileName", System.Reflection.BindingFlags.GetProperty, null, this.value, null); return result != null ? ((string) result) : null; }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
			set
			{
				try { this.value.GetType().InvokeMember("FileName", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
			}
		}
	}
}
