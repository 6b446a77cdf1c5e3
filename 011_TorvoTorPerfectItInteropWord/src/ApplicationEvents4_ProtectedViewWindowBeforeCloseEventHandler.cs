/*
 * Forwards delegate-style calls to a wrapped object through reflection by member name, including a
 * three-argument Invoke that ends in a ref bool. Invoke unwraps the ProtectedViewWindow argument
 * to its value, boxes CloseReason and Cancel into an argument array, and copies the last slot back
 * into Cancel after the call. Each forwarding member uses the value field set by the constructor.
 * A TargetInvocationException is unwrapped so the callee's exception reaches the caller.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ApplicationEvents4_ProtectedViewWindowBeforeCloseEventHandler
    {
		/// <summary>
		/// The wrapped object behind every forwarding member; internal, so same-assembly code can
		/// read it directly.
		/// </summary>
		internal object value;
		/// <summary>
		/// Stores the object without a null check; a null value fails later at value.GetType() in
		/// any forwarding member.
		/// </summary>
		public ApplicationEvents4_ProtectedViewWindowBeforeCloseEventHandler(object value) {
			this.value = value;
		}
		/// <summary>
		/// Returns the stored reference, not a new wrapper.
		/// </summary>
		[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return this.value; } }
		#region Delegate Invoke Method
		public void Invoke(
			[global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::TorvoTor.PerfectIt.Interop.Word.ProtectedViewWindow PvWindow,
			[global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] int CloseReason,
			[global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Out()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref bool Cancel) {
			object[] args = new object[3];
			// The wrapped object inside PvWindow is passed, not the wrapper; a null PvWindow
			// throws NullReferenceException here.
			args[0] = PvWindow.value;
			// The int is boxed and passed unchanged; its meaning is not checked here.
			args[1] = CloseReason;
			// Cancel is boxed, and the value the handler sets is read back after the call.
			args[2] = Cancel;
			try {
				this.value.GetType().InvokeMember(
					"Invoke",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					this.value,
					args);
				// Cancel is copied back only after a normal return; an exception leaves it at the
				// caller's value. For example, Cancel goes in as false and the callee sets it to
				// true, so args[2] holds a boxed true that becomes Cancel's new value.
				Cancel = (bool)args[2];
			}
			catch (System.Reflection.TargetInvocationException ex) {
				// The callee's exception is rethrown in place of the reflection wrapper.
				throw ex.InnerException;
			}
		}
		#endregion
		#region ISerializable Member
		public void GetObjectData(
			[global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.SerializationInfo info,
			[global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.StreamingContext context) {
			// info and context are passed through as received, since neither is a wrapper.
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
		/// The forwarded delegate array is combined into one Delegate; a result that is not a
		/// Delegate array throws InvalidCastException at the cast.
		/// </summary>
		public System.Delegate GetInvocationList() {
			try {
				object retVal = this.value.GetType().InvokeMember(
					"GetInvocationList",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					this.value,
					null);
				// For an empty array, Delegate.Combine returns null, and null entries are skipped.
				// Two delegates become one multicast delegate calling both in order.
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
		/// The caller's object is the array's only element, so it binds as one argument of the
		/// forwarded DynamicInvoke.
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
				// The forwarded result is returned unchanged, null included.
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
		/// Returns the wrapped Clone's result as a plain object rather than wrapping it in this
		/// class.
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
						// A property value that is not a MethodInfo throws InvalidCastException at
						// this cast; null passes through.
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
					// The Target property is read with GetProperty, and its value is returned as
					// is.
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
