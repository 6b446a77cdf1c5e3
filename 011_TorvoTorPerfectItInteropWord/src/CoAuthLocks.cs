using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word {
	/// <summary>
	/// Wraps the co-authoring lock collection; all members are bound by name at run time.
	/// </summary>
	public class CoAuthLocks : IEnumerable<CoAuthLock> {
		internal object value;

		/// <summary>
		/// Unstable API - this may be removed when the API layer is sufficiently complete
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject {
			get { return value; }
		}

		public IEnumerator<CoAuthLock> GetEnumerator() {
			return new CoAuthLockEnumerator((IEnumerator) value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		/// <summary>
		/// Range comes first although it is optional, so callers must pass Type.Missing to omit it.
		/// </summary>
		public CoAuthLock Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Range, [In, MarshalAs(UnmanagedType.Struct)] WdLockType Type) {
			// The enum is cast to int because the late-bound call cannot marshal the managed enum
			// type; the order must match Add's positional signature.
			object[] paramArray = new object[] { Range, (int) Type };
			try {
				object retval = value.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
				// A null lock returned by the processor yields null, not a wrapper.
				if(retval != null) {
					return new CoAuthLock(retval);
				}
				return null;
			} catch(TargetInvocationException e) {
				// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Takes no arguments, so null is passed as the argument array.
		/// </summary>
		public void RemoveEphemeralLocks() {
			try {
				value.GetType().InvokeMember("RemoveEphemeralLocks", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			} catch(TargetInvocationException e) {
				// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
				throw e.InnerException;
			}
		}

		public CoAuthLock this[int i] {
			get {
				try {
					// The index is forwarded without validation, and the result is wrapped even
					// when null.
					return new CoAuthLock(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}

		public CoAuthLocks(object value) {
			this.value = value;
		}

		public Application Application {
			get {
				try {
					object retVal = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
					// The cast throws if Creator comes back as anything other than a boxed int.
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
					return ((int) (this.value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}
	}
}
