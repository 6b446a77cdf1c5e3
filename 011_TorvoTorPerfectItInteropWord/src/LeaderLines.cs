/*
 * Exposes one late-bound leader-lines object by reflection, forwarding each member by name and
 * rethrowing the target's own exception out of TargetInvocationException. Border and Format return
 * new wrappers, Parent and Application return raw objects, and Creator is unboxed to int.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class LeaderLines {
		internal object value;

		public LeaderLines( object value ) {
			this.value = value;
		}

		[ Obsolete( "Unstable API - this may be removed when the API layer is sufficiently complete" ) ]
		public object VSTOObject {
			get { return value; }
		}

		/// <summary>
		/// Unlike Select in the sibling wrappers, this one is void: the target's return value is
		/// discarded and only its exceptions reach the caller.
		/// </summary>
		public void Select() {
			try {
				this.value.GetType().InvokeMember( "Select", BindingFlags.InvokeMethod, null, this.value, null );
			} catch ( TargetInvocationException e ) {
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Delete also discards any result, so the caller learns of failure only through an
		/// exception.
		/// </summary>
		public void Delete() {
			try {
				this.value.GetType().InvokeMember( "Delete", BindingFlags.InvokeMethod, null, this.value, null );
			} catch ( TargetInvocationException e ) {
				throw e.InnerException;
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
					// Null passes through as null; otherwise each read wraps the result in a fresh
					// ChartFormat.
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
					// The result must be a boxed Int32, or the cast throws.
					return ( int ) this.value.GetType().InvokeMember( "Creator", BindingFlags.GetProperty, null, this.value, null );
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
	}
}
