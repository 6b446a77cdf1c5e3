using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word {
	/// <summary>
	/// Wraps the processor's protected-view window collection and reaches every member by
	/// reflection on the wrapped object, so no member name or signature is checked before run time.
	/// </summary>
	public class ProtectedViewWindows : IEnumerable<ProtectedViewWindow> {
		internal object value;

		/// <summary>
		/// Unstable API - this may be removed when the API layer is sufficiently complete
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject {
			get { return value; }
		}

		public IEnumerator<ProtectedViewWindow> GetEnumerator() {
			// Each call asks the wrapped collection for a fresh enumerator; the adapter wraps each
			// element on read rather than copying the collection.
			return new ProtectedViewWindowEnumerator((IEnumerator) value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		/// <summary>
		/// Optional arguments left out arrive as Type.Missing only when the caller passes it; a
		/// plain null is forwarded as an explicit null argument.
		/// </summary>
		public ProtectedViewWindow Open([In, MarshalAs(UnmanagedType.Struct)] object FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddToRecentFiles, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PasswordDocument, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Visible, [In, Optional, MarshalAs(UnmanagedType.Struct)] object OpenAndRepair) {
			// The order must match the processor's Open signature, because InvokeMember binds
			// these arguments by position.
			object[] paramArray = new object[] { FileName, AddToRecentFiles, PasswordDocument, Visible, OpenAndRepair };
			try {
				object retval = value.GetType().InvokeMember("Open", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
				// A null result yields null instead of a wrapper around null.
				if(retval != null) {
					return new ProtectedViewWindow(retval);
				}
				return null;
			} catch(TargetInvocationException e) {
				// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
				throw e.InnerException;
			}
		}

		public ProtectedViewWindow this[int i] {
			get {
				try {
					// Unlike the other getters, a null result here is still wrapped; the index is
					// passed as given with no range check.
					return new ProtectedViewWindow(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}

		public ProtectedViewWindows(object value) {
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
					// The unboxing cast throws InvalidCastException if the late-bound result is
					// not a boxed int.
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
