/*
 * Forwards delegate-style calls to a wrapped object by name through reflection, including an
 * Invoke whose second parameter is a ref bool. Invoke unwraps the Document argument to its value
 * and boxes Handled into the argument array. After the call it reads the array slot back, so a
 * change the callee makes reaches the caller. Each forwarding member reads the value field set by
 * the constructor, and a TargetInvocationException is unwrapped to the callee's exception before
 * being rethrown.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ApplicationEvents4_MailMergeDataSourceValidate2EventHandler
    {
		/// <summary>
		/// The wrapped object targeted by every forwarding member; it is internal, so same-assembly
		/// code can unwrap it.
		/// </summary>
		internal object value;
		/// <summary>
		/// The value is stored as given; a null is not rejected and fails later at value.GetType().
		/// </summary>
		public ApplicationEvents4_MailMergeDataSourceValidate2EventHandler(object value) {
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
			[global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.Out()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref bool Handled) {
			object[] args = new object[2];
			// The object inside Doc is passed, not the wrapper; a null Doc throws
			// NullReferenceException before the call.
			args[0] = Doc.value;
			// Handled is boxed into the array, and the value the handler sets is read back after
			// the call.
			args[1] = Handled;
			try {
				this.value.GetType().InvokeMember(
					"Invoke",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					this.value,
					args);
				// The read-back runs only when the call returns normally. If it throws, Handled
				// keeps the caller's value. For example, Handled goes in as false and the callee
				// sets it to true, so args[1] then holds a boxed true, which is unboxed into
				// Handled.
				Handled = (bool)args[1];
			}
			catch (System.Reflection.TargetInvocationException ex) {
				// Rethrowing the inner exception lets callers catch the callee's own exception
				// type.
				throw ex.InnerException;
			}
		}
		#endregion
		#region ISerializable Member
		public void GetObjectData(
			[global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.SerializationInfo info,
			[global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.StreamingContext context) {
			// info and context go into the array exactly as received, since neither is a wrapper.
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
		/// The forwarded delegate array is combined into one Delegate; a result of another type
		/// throws InvalidCastException at the cast.
		/// </summary>
		public System.Delegate GetInvocationList() {
			try {
				object retVal = this.value.GetType().InvokeMember(
					"GetInvocationList",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					this.value,
					null);
				// An empty array makes Delegate.Combine return null, and null entries are skipped.
				// Three delegates become one multicast delegate that calls them in order.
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
		/// The argument is placed as the only element of the array, so it binds as one argument of
		/// the forwarded DynamicInvoke.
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
				// Null or not, the forwarded result is returned unchanged.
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
		/// The result of the wrapped Clone is returned as a plain object, without a new wrapper.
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
						// The cast throws InvalidCastException if the property value is not a
						// MethodInfo; a null value is returned as null.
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
					// Reads the Target property with GetProperty and returns the value as it is.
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
