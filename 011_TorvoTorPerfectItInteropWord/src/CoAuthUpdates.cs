using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
	/// <summary>
	/// Wraps the collection of co-authoring updates; it is read-only here, with no methods that
	/// change it.
	/// </summary>
	public class CoAuthUpdates : IEnumerable<CoAuthUpdate> {
		internal object value;

		/// <summary>
		/// Unstable API - this may be removed when the API layer is sufficiently complete
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject {
			get { return value; }
		}

		public IEnumerator<CoAuthUpdate> GetEnumerator() {
			// Each enumeration requests a new enumerator from the processor and wraps its elements
			// lazily.
			return new CoAuthUpdateEnumerator((IEnumerator) value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public CoAuthUpdate this[int i] {
			get {
				try {
					// The index is not range-checked; the processor's own error surfaces through
					// the unwrapped rethrow.
					return new CoAuthUpdate(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}

		public CoAuthUpdates(object value) {
			this.value = value;
		}

		public Application Application {
			get {
				try {
					object retVal = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
					// A null Application result stays null instead of an empty wrapper.
					if(retVal != null) {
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
					// Count is read live on each access, so it can change between calls while
					// co-authoring.
					return ((int) (this.value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}
	}
}
