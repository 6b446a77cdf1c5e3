/*
 * Exposes one late-bound gridlines object by reflection: each member calls the same-named member
 * on the wrapped object and rethrows the target's own exception out of TargetInvocationException.
 * Select, Delete, Parent and Application return raw objects, Name is cast to string, Border and
 * Format get new wrappers, and Creator is unboxed to int.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class Gridlines {
		internal object value;

		/// <summary>
		/// Keeps the object unchecked; a null fails only when a member first calls GetType on it.
		/// </summary>
		public Gridlines( object value ) {
			this.value = value;
		}

		[ Obsolete( "Unstable API - this may be removed when the API layer is sufficiently complete" ) ]
		public object VSTOObject {
			get { return value; }
		}

		public object Select() {
			try {
				var value = this.value.GetType().InvokeMember( "Select", BindingFlags.InvokeMethod, null, this.value, null );
				// Select and Delete return whatever the target returns, null included, without
				// interpreting it.
				return value != null ? value : null;
			} catch ( TargetInvocationException e ) {
				throw e.InnerException;
			}
		}

		public object Delete() {
			try {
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
					// A non-null result that is not a string throws InvalidCastException here.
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
					// Each read builds a new ChartBorder around the result, so wrappers from
					// separate reads are different instances.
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
					// A null or non-Int32 result fails at this unboxing cast.
					return ( int ) this.value.GetType().InvokeMember( "Creator", BindingFlags.GetProperty, null, this.value, null );
				} catch ( TargetInvocationException e ) {
					throw e.InnerException;
				}
			}
		}
	}
}
