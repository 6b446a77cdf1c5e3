/*
 * Wraps a late-bound check box object and forwards each property read or write to it by name
 * through reflection. Every member calls InvokeMember on the stored object and converts what comes
 * back. Object results are either wrapped in another wrapper class or returned raw, and value
 * results are unboxed. Exceptions thrown inside the target arrive wrapped in
 * TargetInvocationException, and each member rethrows the inner one so callers see the target's
 * own error. The constructor must be given the target, since nothing else sets it.
 */
using System;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class CheckBox {
		/// <summary>
		/// The late-bound target that every member forwards to. Only the constructor sets it, with
		/// no null check, so if it is null, any member throws NullReferenceException at GetType.
		/// </summary>
		internal object @value;
	
		public CheckBox(object value) {
			// The parameter named value shadows the field, so @value here is the argument and
			// this. is what selects the field.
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
					// A null result comes back as null, not as an Application wrapping null.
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
					// Parent is handed back as the raw underlying object, so callers must wrap it
					// themselves.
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
	
		public bool AutoSize {
			get {
				try {
					object result = @value.GetType().InvokeMember("AutoSize", BindingFlags.GetProperty, null, @value, null);
					return (bool)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					// Inside a setter, @value is the same identifier as the implicit value
					// parameter, so this. is needed to reach the field. The new value travels as
					// the single element of the argument array.
					this.@value.GetType().InvokeMember("AutoSize", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public float Size {
			get {
				try {
					object result = @value.GetType().InvokeMember("Size", BindingFlags.GetProperty, null, @value, null);
					// Unboxing only succeeds if the target returns exactly a boxed float; a boxed
					// double or null throws here.
					return (float)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.@value.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	
		public bool Default {
			get {
				try {
					object result = @value.GetType().InvokeMember("Default", BindingFlags.GetProperty, null, @value, null);
					return (bool)result;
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
	
		public bool Value {
			get {
				try {
					object result = @value.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, @value, null);
					return (bool)result;
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			set {
				try {
					this.@value.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, this.@value, new object[] { value});
				} catch(TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	}
}
