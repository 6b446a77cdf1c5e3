using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
	/// <summary>
	/// Wraps the collection of co-authoring conflicts, including bulk accept and reject.
	/// </summary>
	public class Conflicts : IEnumerable<Conflict> {
		internal object value;

		/// <summary>
		/// Unstable API - this may be removed when the API layer is sufficiently complete
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject {
			get { return value; }
		}

		public IEnumerator<Conflict> GetEnumerator() {
			// Enumeration wraps elements lazily; accepting or rejecting during enumeration changes
			// the live collection underneath.
			return new ConflictEnumerator((IEnumerator) value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		/// <summary>
		/// Resolves every conflict in one call; errors from the processor are rethrown unwrapped.
		/// </summary>
		public void AcceptAll() {
			try {
				value.GetType().InvokeMember("AcceptAll", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			} catch(TargetInvocationException e) {
				// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Mirrors AcceptAll and passes a null argument array because the member takes no
		/// parameters.
		/// </summary>
		public void RejectAll() {
			try {
				value.GetType().InvokeMember("RejectAll", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			} catch(TargetInvocationException e) {
				// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
				throw e.InnerException;
			}
		}

		public Conflict this[int i] {
			get {
				try {
					// The index is forwarded as given, and the result is wrapped even when null.
					return new Conflict(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}

		public Conflicts(object value) {
			this.value = value;
		}

		public Application Application {
			get {
				try {
					object retVal = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if(retVal != null) {
						// A null result from the processor yields null instead of a wrapper.
						return new Application(retVal);
					}
					return null;
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}

		public int Creator {
			get {
				try {
					return ((int) (this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}

		public object Parent {
			get {
				try {
					object retVal = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if(retVal != null) {
						return (retVal);
					}
					return null;
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}

		public int Count {
			get {
				try {
					// Count is read live and can drop to zero after AcceptAll or RejectAll.
					return ((int) (this.value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}
	}
}
