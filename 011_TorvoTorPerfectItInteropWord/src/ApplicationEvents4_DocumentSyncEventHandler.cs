/*
 * Wraps an object held only as an object and forwards delegate-style calls to it by name through
 * reflection, so no compile-time type is needed for it. The constructor stores the object in value
 * once, and each forwarding member then calls InvokeMember on its runtime type with the member
 * name and an argument array. A TargetInvocationException from the forwarded call is caught and
 * its inner exception rethrown, so callers see the callee's own exception. Other reflection errors
 * pass through unchanged.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ApplicationEvents4_DocumentSyncEventHandler
    {
		/// <summary>
		/// The wrapped object that every forwarding member targets. Being internal, it can be read
		/// directly by code in the same assembly, the way Invoke reads Doc.value.
		/// </summary>
		internal object value;
		/// <summary>
		/// No null check is made here: a null value is accepted and later throws
		/// NullReferenceException at value.GetType() in any forwarding member.
		/// </summary>
		public ApplicationEvents4_DocumentSyncEventHandler(object value) {
			this.value = value;
		}
		/// <summary>
		/// Returns the stored reference itself, not a new wrapper around it.
		/// </summary>
		[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return this.value; } }
		#region Delegate Invoke Method
		public void Invoke(
			[global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::TorvoTor.PerfectIt.Interop.Word.Document Doc,
			[global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::Microsoft.Office.Core.MsoSyncEventType SyncEventType) {
			object[] args = new object[2];
			// The forwarded call receives the object inside the Doc wrapper, not the wrapper. A
			// null Doc throws NullReferenceException here, before anything is invoked.
			args[0] = Doc.value;
			// The enum value is boxed into the array and passed unchanged.
			args[1] = SyncEventType;
			try {
				// The member is looked up by name at run time, so a target with no matching Invoke
				// fails with a reflection exception that this catch does not handle.
				this.value.GetType().InvokeMember(
					"Invoke",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					this.value,
					args);
			}
			catch (System.Reflection.TargetInvocationException ex) {
				// Only this exception type is unwrapped; its InnerException is whatever the
				// wrapped Invoke threw.
				throw ex.InnerException;
			}
		}
		#endregion
		#region ISerializable Member
		public void GetObjectData(
			[global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.SerializationInfo info,
			[global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.StreamingContext context) {
			// info and context are not wrappers, so they go into the argument array exactly as
			// received.
			object[] args = new object[2];
			args[0] = info;
			args[1] = context;
			try {
				this.value.GetType().InvokeMember(
					"GetObjectData",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					this.value,
					args);
			}
			catch (System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		#endregion
		#region Delegate Methods
		/// <summary>
		/// The forwarded invocation list is combined into a single Delegate; a result that is not a
		/// delegate array throws InvalidCastException.
		/// </summary>
		public System.Delegate GetInvocationList() {
			try {
				object retVal = this.value.GetType().InvokeMember(
					"GetInvocationList",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					this.value,
					null);
				// Delegate.Combine skips null entries and returns null for an empty array. An
				// array of two delegates becomes one multicast delegate that calls both in their
				// original order.
				if ((!(retVal == null))) {
					return System.Delegate.Combine((System.Delegate[])(retVal));
				}
				else {
					return null;
				}
			}
			catch (System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		/// <summary>
		/// The caller's object becomes the sole element of the argument array, so it binds as the
		/// one argument of the forwarded DynamicInvoke.
		/// </summary>
		public object DynamicInvoke([global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object args) {
			object[] paramArray = new object[1];
			paramArray[0] = args;
			try {
				object retVal = this.value.GetType().InvokeMember(
					"DynamicInvoke",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					this.value,
					paramArray);
				// Both branches return the forwarded result unchanged, null included.
				if ((!(retVal == null))) {
					return retVal;
				}
				else {
					return null;
				}
			}
			catch (System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		/// <summary>
		/// The wrapped Clone's result comes back as a plain object; it is not placed in a new
		/// instance of this class.
		/// </summary>
		public object Clone() {
			try {
				object retVal = this.value.GetType().InvokeMember(
					"Clone",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					this.value,
					null);
				if ((!(retVal == null))) {
					return retVal;
				}
				else {
					return null;
				}
			}
			catch (System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		#endregion
		#region Delegate Properties
		public System.Reflection.MethodInfo Method {
			get {
				try {
					object retVal = this.value.GetType().InvokeMember(
						"Method",
						System.Reflection.BindingFlags.GetProperty,
						null,
						this.value,
						null);
					if ((!(retVal == null))) {
						// The property value read with GetProperty is cast to MethodInfo, so any
						// other result type throws InvalidCastException; null is returned as null.
						return ((System.Reflection.MethodInfo)(retVal));
					}
					else {
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		public object Target {
			get {
				try {
					// GetProperty reads the Target property rather than invoking a method, and the
					// result is returned without wrapping.
					object retVal = this.value.GetType().InvokeMember(
						"Target",
						System.Reflection.BindingFlags.GetProperty,
						null,
						this.value,
						null);
					if ((!(retVal == null))) {
						return retVal;
					}
					else {
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		#endregion
    }
}
