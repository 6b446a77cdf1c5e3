/*
 * Wraps one late-bound list entry and forwards calls to it by name through reflection. It exposes
 * a Delete call, read-only Index and Parent, and a readable and writable Name. Errors raised
 * inside the target are unwrapped from TargetInvocationException before being rethrown.
 */
using System;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class ListEntry {
		internal object @value;
	
		public ListEntry(object value) {
			this.@value = @value;
		}
	
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {
			get {
				return @value;
			}
		}
	
		public void Delete() {
			try {
				// Calls the target's Delete with no arguments. The wrapper still holds its
				// reference afterwards, so later members keep forwarding to the same object.
				@value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, @value, null);
			} catch(TargetInvocationException e) {
				throw e.InnerException;
			}
		}
	
		public Application Application {
			get {
				try {
					object result = @value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, @value, null);
					return (result != null) ? new Application(result) : null;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public int Creator {
			get {
				try {
					object result = @value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, @value, null);
					return (int)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public object Parent {
			get {
				try {
					object result = @value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, @value, null);
					return (result != null) ? result : null;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public int Index {
			get {
				try {
					object result = @value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, @value, null);
					// Index must come back as a boxed int; otherwise the unbox throws.
					return (int)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public string Name {
			get {
				try {
					object result = @value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, @value, null);
					// A non-null result that is not a string throws InvalidCastException. A null
					// result is returned as null.
					return (result != null) ? (string)result : null;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					// this. selects the field, because @value inside the setter is the new name
					// being assigned.
					this.@value.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	}
}
