/*
 * Forwards delegate-style calls by name through reflection to a wrapped object that the
 * constructor stores in value. Its Invoke takes one XMLNode wrapper and passes the wrapper's inner
 * object to the wrapped Invoke. The other members forward directly to methods or properties of the
 * same name. A TargetInvocationException from a forwarded call is unwrapped, so the callee's
 * exception reaches the caller.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ApplicationEvents4_XMLValidationErrorEventHandler
    {
		/// <summary>
		/// The object that every forwarding member targets; internal, so same-assembly code can
		/// unwrap it.
		/// </summary>
		internal object value;
		/// <summary>
		/// A null value is stored without complaint and fails later at value.GetType().
		/// </summary>
		public ApplicationEvents4_XMLValidationErrorEventHandler(object value) {
			this.value = value;
		}
		/// <summary>
		/// Returns the stored reference itself rather than a new wrapper.
		/// </summary>
		[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return this.value; } }
		#region Delegate Invoke Method
		public void Invoke(
			[global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::TorvoTor.PerfectIt.Interop.Word.XMLNode XMLNode) {
			object[] args = new object[1];
			// The inner object of XMLNode is passed, not the wrapper; a null XMLNode throws
			// NullReferenceException before any call.
			args[0] = XMLNode.value;
			try {
				// Lookup is by name at run time; a missing Invoke on the target gives a reflection
				// exception that this catch does not handle.
				this.value.GetType().InvokeMember(
					"Invoke",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					this.value,
					args);
			}
			catch (System.Reflection.TargetInvocationException ex) {
				// The callee's exception is rethrown in place of the invocation wrapper.
				throw ex.InnerException;
			}
		}
		#endregion
		#region ISerializable Member
		public void GetObjectData(
			[global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.SerializationInfo info,
			[global::System.Runtime.InteropServices.In()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.StreamingContext context) {
			// info and context are passed through as received.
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
		/// Returns a single Delegate, so the array returned by the forwarded call is combined
		/// into one multicast Delegate.
		/// </summary>
		public System.Delegate GetInvocationList() {
			try {
				object retVal = this.value.GetType().InvokeMember(
					"GetInvocationList",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					this.value,
					null);
				// Delegate.Combine skips null entries and returns null for an empty array. Two
				// delegates become one multicast delegate that calls them in order.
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
		/// The caller's object is the only array element, so it binds as the forwarded call's
		/// single argument.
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
				// Returns the forwarded result unchanged, null included.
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
		/// The wrapped Clone's result is returned as a plain object, not wrapped in this class.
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
						// this cast; null is returned as null.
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
					// Target is read through GetProperty and its value is returned without
					// wrapping.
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
