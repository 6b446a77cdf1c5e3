/*
 * Wraps a late-bound drop-down object and forwards each member to it by name with reflection
 * InvokeMember. Unlike the check box wrapper, Default and Value are read and written as int.
 * ListEntries and Application results are wrapped in their own wrapper classes, while Parent
 * passes through raw. Errors raised by the target are unwrapped from TargetInvocationException and
 * rethrown.
 */
using System;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class DropDown {
		/// <summary>
		/// Set once by the constructor and never checked for null; if it is null, every member
		/// fails at GetType.
		/// </summary>
		internal object @value;
	
		public DropDown(object value) {
			this.@value = @value;
		}
	
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {
			get {
				return @value;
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
	
		public bool Valid {
			get {
				try {
					object result = @value.GetType().InvokeMember("Valid", BindingFlags.GetProperty, null, @value, null);
					return (bool)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public int Default {
			get {
				try {
					object result = @value.GetType().InvokeMember("Default", BindingFlags.GetProperty, null, @value, null);
					// The target must return a boxed int. Any other boxed type throws
					// InvalidCastException, and null throws NullReferenceException.
					return (int)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.@value.GetType().InvokeMember("Default", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public int Value {
			get {
				try {
					object result = @value.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, @value, null);
					return (int)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					// this. reaches the field, because inside the setter @value denotes the
					// incoming int.
					this.@value.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public ListEntries ListEntries {
			get {
				try {
					object result = @value.GetType().InvokeMember("ListEntries", BindingFlags.GetProperty, null, @value, null);
					// The returned collection object is wrapped so that its entries can be reached
					// through the same reflection layer. A null result stays null.
					return (result != null) ? new ListEntries(result) : null;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	}
}
