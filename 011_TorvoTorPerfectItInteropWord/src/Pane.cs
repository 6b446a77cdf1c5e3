/*
 * Wraps a late-bound object and exposes its methods and properties as typed members, each
 * forwarding to the object by name through reflection's InvokeMember. Methods pass their arguments
 * as a positional array, and property getters and setters use GetProperty or SetProperty. Results
 * that are objects come back in a fresh wrapper of the matching class, or as null when the call
 * returned null. Every member unwraps TargetInvocationException so callers see the exception
 * raised by the wrapped object itself.
 */
using System;

using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class Pane {		
		/// <summary>
		/// The wrapped object every member calls into by name; nothing checks it for null, so a
		/// null here makes each member throw NullReferenceException at GetType.
		/// </summary>
		internal object value;

		/// <summary>
		/// Stores the reference as given; no check is made that the object actually has the members
		/// this class calls.
		/// </summary>
		public Pane(object value) {
			this.value = value;
		}

		/// <summary>
		/// Gives direct access to the wrapped object for calls this class does not cover.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {
			get { return this.value; }
		}
		public void Activate() {
			try {
				// A null argument array with InvokeMethod calls the member with no parameters.
				value.GetType().InvokeMember(
					"Activate",
					BindingFlags.InvokeMethod,
					null,
					value, 
					null);
			} catch (TargetInvocationException e) {
				// Reflection wraps any exception thrown inside the target in
				// TargetInvocationException; rethrowing the inner one lets callers catch the
				// target's own exception type. Exceptions raised by reflection itself, such as
				// MissingMethodException for an unknown name, are not wrapped and pass through
				// unchanged.
				throw e.InnerException;
			}
			
		}
		public void Close() {
			try {
				value.GetType().InvokeMember(
					"Close",
					BindingFlags.InvokeMethod,
					null,
					value, 
					null);
			} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
			
		}
		public void LargeScroll(
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Down,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Up,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object ToRight,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object ToLeft) {
			// Array order must match the target's positional parameters. Because these object
			// parameters are marked Optional with no default, a C# caller that leaves one out
			// passes Missing.Value, so omitted arguments travel in their slot as Missing.Value.
			object[] paramArray = new object[] 
			{Down, Up, ToRight, ToLeft};
			try {
				value.GetType().InvokeMember(
					"LargeScroll",
					BindingFlags.InvokeMethod,
					null,
					value, 
					paramArray);
			} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
			
		}
		public void SmallScroll(
			[In, Optional, MarshalAs(UnmanagedType.Struct)]object Down,
			[In, Optional, MarshalAs(UnmanagedType.Struct)]object Up,
			[In, Optional, MarshalAs(UnmanagedType.Struct)]object ToRight,
			[In, Optional, MarshalAs(UnmanagedType.Struct)]object ToLeft) {
			// Same four-slot layout as LargeScroll: Down, Up, ToRight, ToLeft.
			object[] paramArray = new object[] 
			{Down, Up, ToRight, ToLeft};
			try {
				value.GetType().InvokeMember(
					"SmallScroll",
					BindingFlags.InvokeMethod,
					null,
					value, 
					paramArray);
			} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
			
		}
		public void AutoScroll(
			[In, MarshalAs(UnmanagedType.Struct)]int Velocity) {
			// Velocity is required, unlike the scroll arguments, and is boxed into a one-element
			// array.
			object[] paramArray = new object[] 
			{Velocity};
			try {
				value.GetType().InvokeMember(
					"AutoScroll",
					BindingFlags.InvokeMethod,
					null,
					value, 
					paramArray);
			} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
			
		}
		public void PageScroll(
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Down,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Up) {
			// Only two slots here, Down then Up.
			object[] paramArray = new object[] 
			{Down, Up};
			try {
				value.GetType().InvokeMember(
					"PageScroll",
					BindingFlags.InvokeMethod,
					null,
					value, 
					paramArray);
			} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
			
		}
		/// <summary>
		/// Parameterless call, forwarded the same way as Activate.
		/// </summary>
		public void NewFrameset() {
			try {
				value.GetType().InvokeMember(
					"NewFrameset",
					BindingFlags.InvokeMethod,
					null,
					value, 
					null);
			} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
			
		}
		public void TOCInFrameset() {
			try {
				value.GetType().InvokeMember(
					"TOCInFrameset",
					BindingFlags.InvokeMethod,
					null,
					value, 
					null);
			} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
			
		}
		public Application Application {
			get {
				try {
					// This local shadows the field, so the field is reached as this.value for both
					// the type lookup and the call target.
					object value = this.value.GetType().InvokeMember(
						"Application",
						BindingFlags.GetProperty,
						null,
						this.value, 
						null);
					// A non-null result gets a new Application wrapper on every read, so two reads
					// yield distinct wrapper instances around whatever the target returned.
					if(value != null)
					return new Application(value); 
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		public int Creator {
			get {
				try {
					// Unboxing cast: it succeeds only if the result is a boxed int, otherwise it
					// throws InvalidCastException, and a null result throws
					// NullReferenceException.
					return  (int) value.GetType().InvokeMember(
						"Creator",
						BindingFlags.GetProperty,
						null,
						value, 
						null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		public object Parent {
			get {
				try {
					object value = this.value.GetType().InvokeMember(
						"Parent",
						BindingFlags.GetProperty,
						null,
						this.value, 
						null);
					// Unlike the other object properties, Parent is returned raw without a
					// wrapper, so callers must know its type themselves.
					if(value != null)
					return value; 
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		public Document Document {
			get {
				try {
					object value = this.value.GetType().InvokeMember(
						"Document",
						BindingFlags.GetProperty,
						null,
						this.value, 
						null);
					// Wrapped the same way as Application, returning null when the target returns
					// null.
					if(value != null)
					return new Document(value); 
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		public Selection Selection {
			get {
				try {
					object value = this.value.GetType().InvokeMember(
						"Selection",
						BindingFlags.GetProperty,
						null,
						this.value, 
						null);
					if(value != null)
					return new Selection(value); 
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		public bool DisplayRulers {
			get {
				try {
					// A null or non-bool result makes this cast throw.
					return (bool)value.GetType().InvokeMember(
						"DisplayRulers",
						BindingFlags.GetProperty,
						null,
						value, 
						null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					// Inside a setter the name value is the assigned value, which is why the field
					// must be written as this.value; the new value goes as the single element of
					// the argument array.
					this.value.GetType().InvokeMember(
						"DisplayRulers",
						BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value});
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		public bool DisplayVerticalRuler {
			get {
				try {
					return (bool)value.GetType().InvokeMember(
						"DisplayVerticalRuler",
						BindingFlags.GetProperty,
						null,
						value, 
						null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					// Same pattern as the DisplayRulers setter.
					this.value.GetType().InvokeMember(
						"DisplayVerticalRuler",
						BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value});
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		public Zooms Zooms {
			get {
				try {
					object value = this.value.GetType().InvokeMember(
						"Zooms",
						BindingFlags.GetProperty,
						null,
						this.value, 
						null);
					if(value != null)
					return new Zooms(value); 
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		public int Index {
			get {
				try {
					// Read-only here; no setter is forwarded.
					return  (int) value.GetType().InvokeMember(
						"Index",
						BindingFlags.GetProperty,
						null,
						value, 
						null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		public View View {
			get {
				try {
					object value = this.value.GetType().InvokeMember(
						"View",
						BindingFlags.GetProperty,
						null,
						this.value, 
						null);
					if(value != null)
					return new View(value); 
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Each read wraps the result in a new Pane, so walking Next repeatedly until it returns
		/// null visits the following panes one by one.
		/// </summary>
		public Pane Next {
			get {
				try {
					object value = this.value.GetType().InvokeMember(
						"Next",
						BindingFlags.GetProperty,
						null,
						this.value, 
						null);
					if(value != null)
					return new Pane(value); 
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Mirror of Next; returns null when the target reports no earlier pane.
		/// </summary>
		public Pane Previous {
			get {
				try {
					object value = this.value.GetType().InvokeMember(
						"Previous",
						BindingFlags.GetProperty,
						null,
						this.value, 
						null);
					if(value != null)
					return new Pane(value); 
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		public int HorizontalPercentScrolled {
			get {
				try {
					// The value the target returns is passed through unchanged; no range is
					// enforced on this side.
					return (int)value.GetType().InvokeMember(
						"HorizontalPercentScrolled",
						BindingFlags.GetProperty,
						null,
						value, 
						null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					// Whatever int the caller supplies is forwarded; any rejection surfaces as the
					// target's own exception via the catch below.
					this.value.GetType().InvokeMember(
						"HorizontalPercentScrolled",
						BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value});
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		public int VerticalPercentScrolled {
			get {
				try {
					return (int)value.GetType().InvokeMember(
						"VerticalPercentScrolled",
						BindingFlags.GetProperty,
						null,
						value, 
						null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember(
						"VerticalPercentScrolled",
						BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value});
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Same get/set forwarding pattern as the scroll percentages.
		/// </summary>
		public int MinimumFontSize {
			get {
				try {
					return (int)value.GetType().InvokeMember(
						"MinimumFontSize",
						BindingFlags.GetProperty,
						null,
						value, 
						null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember(
						"MinimumFontSize",
						BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value});
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Read and write both go through the bool cast and one-element array pattern used by
		/// DisplayRulers.
		/// </summary>
		public bool BrowseToWindow {
			get {
				try {
					return (bool)value.GetType().InvokeMember(
						"BrowseToWindow",
						BindingFlags.GetProperty,
						null,
						value, 
						null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember(
						"BrowseToWindow",
						BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value});
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Only a getter is forwarded, so this width cannot be set through this class.
		/// </summary>
		public int BrowseWidth {
			get {
				try {
					return (int)value.GetType().InvokeMember(
						"BrowseWidth",
						BindingFlags.GetProperty,
						null,
						value, 
						null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Returns null when the target returns null, otherwise a new Frameset wrapper.
		/// </summary>
		public Frameset Frameset {
			get {
				try {
					object value = this.value.GetType().InvokeMember(
						"Frameset",
						BindingFlags.GetProperty,
						null,
						this.value, 
						null);
					if(value != null)
					return new Frameset(value); 
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Last wrapped property; like the others, each read makes a new Pages wrapper or returns
		/// null.
		/// </summary>
		public Pages Pages {
			get {
				try {
					object value = this.value.GetType().InvokeMember(
						"Pages",
						BindingFlags.GetProperty,
						null,
						this.value, 
						null);
					if(value != null)
					return new Pages(value); 
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	}
}
