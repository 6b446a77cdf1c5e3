/*
 * Exposes one late-bound plot-area object through reflection. Each member calls the same-named
 * member on the wrapped object's runtime type and rethrows the target's own exception out of
 * TargetInvocationException. Results come back in four shapes: raw objects, a string for Name,
 * fresh wrapper instances for Border, Interior, Fill and Format, and unboxed doubles, int or an
 * enum for the rest. Outer and inside geometry both go through matching get/set pairs that forward
 * the value unconverted, apart from Position.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class PlotArea {
		/// <summary>
		/// The target of every reflective call; internal so other wrappers in the assembly can read
		/// the raw object, and not null-checked.
		/// </summary>
		internal object value;

		public PlotArea( object value ) {
			this.value = value;
		}

		/// <summary>
		/// Returns the raw wrapped object for members this class lacks; the Obsolete marking flags
		/// each use.
		/// </summary>
		[ Obsolete( "Unstable API - this may be removed when the API layer is sufficiently complete" ) ]
		public object VSTOObject {
			get { return value; }
		}

		public object Select() {
			try {
				// Invoked with no arguments. A missing member raises a lookup error that is not a
				// TargetInvocationException, so the catch below does not touch it.
				var value = this.value.GetType().InvokeMember( "Select", BindingFlags.InvokeMethod, null, this.value, null );
				return value != null ? value : null;
			} catch ( TargetInvocationException e ) {
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Like Select, returns the target's result unchanged, null included.
		/// </summary>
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
					// The string cast throws InvalidCastException for any non-string, non-null
					// result.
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
					// A new ChartBorder is made per read, so repeated reads never return the same
					// wrapper instance.
					return value != null ? new ChartBorder( value ) : null;
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public double Height {
			get {
				try {
					// Unboxing needs a boxed double: null throws NullReferenceException, and a
					// boxed int throws InvalidCastException instead of converting.
					return ( double ) this.value.GetType().InvokeMember( "Height", BindingFlags.GetProperty, null, this.value, null );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
			set {
				try {
					// value here is the setter's argument while this.value is the wrapped object;
					// the double is boxed into a one-element argument array.
					this.value.GetType().InvokeMember( "Height", BindingFlags.SetProperty, null, this.value, new object[] { value } );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public Interior Interior {
			get {
				try {
					var value = this.value.GetType().InvokeMember( "Interior", BindingFlags.GetProperty, null, this.value, null );
					// Interior, Fill and Format share this shape: null stays null, anything else
					// gets a new wrapper.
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

		/// <summary>
		/// InsideLeft, InsideTop, InsideWidth and InsideHeight use the same unboxing getter and
		/// boxed setter as Left, Top, Width and Height, with only the member name changed.
		/// </summary>
		public double InsideLeft {
			get {
				try {
					return ( double ) this.value.GetType().InvokeMember( "InsideLeft", BindingFlags.GetProperty, null, this.value, null );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember( "InsideLeft", BindingFlags.SetProperty, null, this.value, new object[] { value } );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public double InsideTop {
			get {
				try {
					return ( double ) this.value.GetType().InvokeMember( "InsideTop", BindingFlags.GetProperty, null, this.value, null );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember( "InsideTop", BindingFlags.SetProperty, null, this.value, new object[] { value } );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public double InsideWidth {
			get {
				try {
					return ( double ) this.value.GetType().InvokeMember( "InsideWidth", BindingFlags.GetProperty, null, this.value, null );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember( "InsideWidth", BindingFlags.SetProperty, null, this.value, new object[] { value } );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public double InsideHeight {
			get {
				try {
					return ( double ) this.value.GetType().InvokeMember( "InsideHeight", BindingFlags.GetProperty, null, this.value, null );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember( "InsideHeight", BindingFlags.SetProperty, null, this.value, new object[] { value } );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public XlChartElementPosition Position {
			get {
				try {
					// The result is unboxed as int first, then cast to the enum. A boxed 3 yields
					// the member whose value is 3, or an unnamed enum value if none has it; a
					// non-Int32 result throws.
					return ( XlChartElementPosition ) ( int ) this.value.GetType().InvokeMember( "Position", BindingFlags.GetProperty, null, this.value, null );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
			set {
				try {
					// The enum is converted back to its int so the target receives a plain Int32
					// rather than the enum type.
					this.value.GetType().InvokeMember( "Position", BindingFlags.SetProperty, null, this.value, new object[] { ( int ) value } );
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

		public object Application {
			get {
				try {
					// Application and Parent return the raw object unwrapped.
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
					// The result must be a boxed Int32 for this cast to succeed.
					return ( int ) this.value.GetType().InvokeMember( "Creator", BindingFlags.GetProperty, null, this.value, null );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}
	}
}
