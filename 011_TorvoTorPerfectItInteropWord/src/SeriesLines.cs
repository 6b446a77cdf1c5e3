/*
 * Exposes one late-bound series-lines object through reflection, forwarding each member by name to
 * the wrapped object. It rethrows the target's own exception out of TargetInvocationException.
 * Select, Delete, Parent and Application return raw objects, Name is cast to string, Border and
 * Format get new wrappers, and Creator is unboxed to int.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class SeriesLines {
		/// <summary>
		/// Internal so sibling wrappers can reach the raw object; never checked for null.
		/// </summary>
		internal object value;

		public SeriesLines( object value ) {
			this.value = value;
		}

		[ Obsolete( "Unstable API - this may be removed when the API layer is sufficiently complete" ) ]
		public object VSTOObject {
			get { return value; }
		}

		public object Select() {
			try {
				var value = this.value.GetType().InvokeMember( "Select", BindingFlags.InvokeMethod, null, this.value, null );
				// The result, null or not, is returned exactly as the target produced it.
				return value != null ? value : null;
			} catch ( TargetInvocationException e ) {
				throw e.InnerException;
			}
		}

		public object Delete() {
			try {
				// Delete returns the target's result instead of discarding it.
				var value = this.value.GetType().InvokeMember( "Delete", BindingFlags.InvokeMethod, null, this.value, null );
				return value != null ? value : null;
			} catch ( TargetInvocationException e ) {
				throw e.InnerException;
			}
		}

		public string Name {
			get {
				try {
					var value = this.value.GetType().InvokeMember( "Name", BindingFlags.GetProperty, null, this.value, null );
					// Throws InvalidCastException if the target returns a non-string.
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
					return value != null ? new ChartBorder( value ) : null;
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

		public ChartFormat Format {
			get {
				try {
					var value = this.value.GetType().InvokeMember( "Format", BindingFlags.GetProperty, null, this.value, null );
					// Each read wraps a non-null result in a new ChartFormat, so wrappers from two
					// reads are never the same instance.
					return value != null ? new ChartFormat( value ) : null;
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}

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
					// Null or a non-Int32 result throws at this unboxing cast.
					return ( int ) this.value.GetType().InvokeMember( "Creator", BindingFlags.GetProperty, null, this.value, null );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}
	}
}
