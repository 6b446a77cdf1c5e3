/*
 * Exposes one late-bound chart-area object through reflection, so callers need no compile-time
 * reference to its type. Every member looks up the same-named member on the object's runtime type
 * with InvokeMember. It then unwraps the TargetInvocationException that reflection adds, so the
 * error raised by the target itself reaches the caller. Plain object results come back unchanged,
 * results with a known shape get a fresh wrapper of the matching class, and numbers and booleans
 * are unboxed directly.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class ChartArea {
		/// <summary>
		/// The wrapped object that every member dispatches to. It is internal, so other wrappers in
		/// the assembly can reach the raw object. A null here makes every member fail with
		/// NullReferenceException at GetType.
		/// </summary>
		internal object value;

		/// <summary>
		/// Stores the argument without checking it, so a null or wrong-typed object only shows up
		/// on the first member call.
		/// </summary>
		public ChartArea( object value ) {
			this.value = value;
		}

		/// <summary>
		/// Hands back the raw wrapped object for members this class does not expose; the Obsolete
		/// marking flags each use.
		/// </summary>
		[ Obsolete( "Unstable API - this may be removed when the API layer is sufficiently complete" ) ]
		public object VSTOObject {
			get { return value; }
		}

		public object Select() {
			try {
				// A null argument array means the call passes no arguments. If the runtime type
				// has no member with this name, the lookup error is not a
				// TargetInvocationException and passes through uncaught.
				var value = this.value.GetType().InvokeMember( "Select", BindingFlags.InvokeMethod, null, this.value, null );
				// Both branches of the conditional yield the same reference, so a null from the
				// target comes back as null.
				return value != null ? value : null;
			} catch ( TargetInvocationException e ) {
				// Rethrowing the inner exception lets callers catch the target's own exception
				// type instead of the reflection wrapper.
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Clear, ClearContents, Copy and ClearFormats repeat the Select pattern and differ only in
		/// the member name passed to InvokeMember.
		/// </summary>
		public object Clear() {
			try {
				var value = this.value.GetType().InvokeMember( "Clear", BindingFlags.InvokeMethod, null, this.value, null );
				return value != null ? value : null;
			} catch ( TargetInvocationException e ) {
				throw e.InnerException;
			}
		}

		public object ClearContents() {
			try {
				var value = this.value.GetType().InvokeMember( "ClearContents", BindingFlags.InvokeMethod, null, this.value, null );
				return value != null ? value : null;
			} catch ( TargetInvocationException e ) {
				throw e.InnerException;
			}
		}

		public object Copy() {
			try {
				var value = this.value.GetType().InvokeMember( "Copy", BindingFlags.InvokeMethod, null, this.value, null );
				return value != null ? value : null;
			} catch ( TargetInvocationException e ) {
				throw e.InnerException;
			}
		}

		public object ClearFormats() {
			try {
				var value = this.value.GetType().InvokeMember( "ClearFormats", BindingFlags.InvokeMethod, null, this.value, null );
				return value != null ? value : null;
			} catch ( TargetInvocationException e ) {
				throw e.InnerException;
			}
		}

		public string Name {
			get {
				try {
					var value = this.value.GetType().InvokeMember( "Name", BindingFlags.GetProperty, null, this.value, null );
					// The cast needs a string result; any other non-null type throws
					// InvalidCastException.
					return value != null ? ( string ) value : null;
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public object Parent {
			get {
				try {
					var value = this.value.GetType().InvokeMember( "Parent", BindingFlags.GetProperty, null, this.value, null );
					return value != null ? value : null;
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public ChartBorder Border {
			get {
				try {
					var value = this.value.GetType().InvokeMember( "Border", BindingFlags.GetProperty, null, this.value, null );
					// A new ChartBorder is built on every read, so two reads give distinct wrapper
					// instances and reference equality between them does not hold.
					return value != null ? new ChartBorder( value ) : null;
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public ChartFont Font {
			get {
				try {
					var value = this.value.GetType().InvokeMember( "Font", BindingFlags.GetProperty, null, this.value, null );
					return value != null ? new ChartFont( value ) : null;
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public bool Shadow {
			get {
				try {
					// Unboxing needs exactly a boxed bool: a null result throws
					// NullReferenceException and any other type throws InvalidCastException.
					return ( bool ) this.value.GetType().InvokeMember( "Shadow", BindingFlags.GetProperty, null, this.value, null );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
			set {
				try {
					// Inside a setter, value is the incoming argument and this.value is the
					// wrapped object. The argument is boxed into a one-element array for the
					// property set.
					this.value.GetType().InvokeMember( "Shadow", BindingFlags.SetProperty, null, this.value, new object[] { value } );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public double Height {
			get {
				try {
					// Unboxing to double needs a boxed double; a boxed int such as 100 throws
					// InvalidCastException instead of becoming 100.0. Left, Top and Width read the
					// same way.
					return ( double ) this.value.GetType().InvokeMember( "Height", BindingFlags.GetProperty, null, this.value, null );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember( "Height", BindingFlags.SetProperty, null, this.value, new object[] { value } );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Interior, Fill and Format each wrap a non-null result in their own class and pass null
		/// through as null.
		/// </summary>
		public Interior Interior {
			get {
				try {
					var value = this.value.GetType().InvokeMember( "Interior", BindingFlags.GetProperty, null, this.value, null );
					return value != null ? new Interior( value ) : null;
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public ChartFillFormat Fill {
			get {
				try {
					var value = this.value.GetType().InvokeMember( "Fill", BindingFlags.GetProperty, null, this.value, null );
					return value != null ? new ChartFillFormat( value ) : null;
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public double Left {
			get {
				try {
					return ( double ) this.value.GetType().InvokeMember( "Left", BindingFlags.GetProperty, null, this.value, null );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember( "Left", BindingFlags.SetProperty, null, this.value, new object[] { value } );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public double Top {
			get {
				try {
					return ( double ) this.value.GetType().InvokeMember( "Top", BindingFlags.GetProperty, null, this.value, null );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember( "Top", BindingFlags.SetProperty, null, this.value, new object[] { value } );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public double Width {
			get {
				try {
					return ( double ) this.value.GetType().InvokeMember( "Width", BindingFlags.GetProperty, null, this.value, null );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember( "Width", BindingFlags.SetProperty, null, this.value, new object[] { value } );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public object AutoScaleFont {
			get {
				try {
					var value = this.value.GetType().InvokeMember( "AutoScaleFont", BindingFlags.GetProperty, null, this.value, null );
					return value != null ? value : null;
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
			set {
				try {
					// The value is forwarded as an object with no conversion, so the caller's type
					// reaches the target unchanged.
					this.value.GetType().InvokeMember( "AutoScaleFont", BindingFlags.SetProperty, null, this.value, new object[] { value } );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public ChartFormat Format {
			get {
				try {
					var value = this.value.GetType().InvokeMember( "Format", BindingFlags.GetProperty, null, this.value, null );
					return value != null ? new ChartFormat( value ) : null;
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Application and Parent return the raw object unwrapped, so the caller has to know its
		/// type.
		/// </summary>
		public object Application {
			get {
				try {
					var value = this.value.GetType().InvokeMember( "Application", BindingFlags.GetProperty, null, this.value, null );
					return value != null ? value : null;
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public int Creator {
			get {
				try {
					// The result must be a boxed Int32; null or another integer width throws at
					// the cast.
					return ( int ) this.value.GetType().InvokeMember( "Creator", BindingFlags.GetProperty, null, this.value, null );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}
	}
}
