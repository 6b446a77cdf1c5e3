/*
 * Wraps a late-bound collection of TwoInitialCapsException entries, forwarding each member by name
 * through reflection's InvokeMember on the object kept in value. Results are wrapped in
 * TwoInitialCapsException or Application where an object comes back, and every member except
 * GetEnumerator unwraps TargetInvocationException so callers see the target's own exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
namespace TorvoTor.PerfectIt.Interop.Word {
	public class TwoInitialCapsExceptions:IEnumerable<TwoInitialCapsException>,IEnumerable {
		internal object value;
		public IEnumerator<TwoInitialCapsException> GetEnumerator() {
			// The target's enumerator is cast to IEnumerator and adapted by
			// TwoInitialCapsExceptionEnumerator; lacking a try block, any failure surfaces as
			// TargetInvocationException.
			return new TwoInitialCapsExceptionEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator",System.Reflection.BindingFlags.InvokeMethod, null, value, null));
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
		public TwoInitialCapsExceptions(object value) {
			this.value = value;
		}
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {
			get {
				return value;
			}
		}
		public TwoInitialCapsException Add([MarshalAs(UnmanagedType.Struct)] [In] string Name) {
			// Name is the only argument and is forwarded without a local check, so a null or
			// duplicate name is left to the target to accept or reject.
			object[] parameters=new object[] { Name };
			try{
				object returnVal=value.GetType().InvokeMember("Add",System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
				if(returnVal!=null) {
					return new TwoInitialCapsException(returnVal);
				}
				return null;
			} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
			}
		}
		public Application Application {
			get {
				try {
					object returnVal=value.GetType().InvokeMember("Application",System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (returnVal!=null) {
					return new Application(returnVal);
					}
					return null;
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}
		public int Creator {
			get {
				try {
					// Unboxed straight to int, so a null or non-int result throws instead of
					// giving zero.
					return (int)value.GetType().InvokeMember("Creator",System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}
		public object Parent {
			get {
				try {
					// Handed back as the raw object, not wrapped, with null passed through
					// unchanged.
					object returnVal=value.GetType().InvokeMember("Parent",System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (returnVal!=null) {
					return returnVal;
					}
					return null;
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}
		public int Count {
			get {
				try {
					return (int)value.GetType().InvokeMember("Count",System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}
		
		public TwoInitialCapsException this[int i] {
			get {
				try {
					// Wrapped without a null check, so a null Item result yields a
					// TwoInitialCapsException around null rather than null.
					return new TwoInitialCapsException(value.GetType().InvokeMember("Item",System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] {i}));
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}

			}
		}
	}
}
