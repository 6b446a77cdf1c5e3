namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Represents a strongly typed collection of ActionSettings.
	/// </summary>
	public class ActionSettings : global::System.Collections.Generic.IEnumerable<ActionSetting>
	{
		
		/// <summary>
		/// The host action-settings collection that every member calls through late binding.
		/// </summary>
		internal object value;
		
        /// <summary>
        /// Gets a ActionSetting.
        /// </summary>
		/// <returns>A ActionSetting.</returns>
		public global::System.Collections.Generic.IEnumerator<ActionSetting>GetEnumerator() {
			// Each host item is wrapped as an ActionSetting by the enumerator. The cast throws if
			// the host returns something that is not an IEnumerator.
			return new ActionSettingEnumerator( (global::System.Collections.IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null));
		}

		/// <summary>
		/// Non-generic enumeration forwards here, so items are wrapped the same way.
		/// </summary>
		global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}
		
		public ActionSettings(object value)
		{			this.value = value;
		}

		/// <summary> 
		/// Gets the object this object was created from.
        /// </summary>
        /// <remarks>
		/// For internal use only.
		/// </remarks>
		[global::System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{			get { return this.value; }
		}
		
		/// <summary>
		/// Returns a setting according to its position within the collection.
		/// </summary>
		/// <param name="Index">A value that identifies the settings.</param>
		/// <returns>Object</returns>
		public object _Index([global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] int Index) {
			global::System.Object[] paramsArray1;
			paramsArray1 = new object[1];
			paramsArray1[0] = Index;
			try {
                // The _Index member is called by name with one int argument. The raw result is
                // returned without any wrapper.
                var result = this.value.GetType().InvokeMember("_Index", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray1);
                return result != null ? result : null;
			} catch (global::System.Reflection.TargetInvocationException e) {
				throw e.InnerException;
			}
			
		}
		
		/// <summary>
		/// Returns the number of items in the collection.
		/// </summary>
		/// <returns>Int32</returns>
		public int Count {
			get {
				try {
					// Unboxing to int fails with InvalidCastException unless the host returns an
					// Int32.
					return (int)this.value.GetType().InvokeMember("Count", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				} catch (global::System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		} 
		
		/// <summary>Returns the application for an object. Read-only.</summary>
		/// <returns>Returns an Application object.</returns>
		public TorvoTor.PerfectIt.Interop.PowerPoint.Application Application {
			get {
				try {
                    var result = this.value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					// The host Application is wrapped in the typed Application class, and null
					// passes through unchanged.
					return result != null ? new TorvoTor.PerfectIt.Interop.PowerPoint.Application(result) : null;
				} catch (global::System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Returns the parent object for the specified object.
		/// </summary>
		/// <returns>System.Object</returns>
		public object Parent {
			get {
				try {
                    // Parent is left untyped, matching the other wrappers.
                    var result = this.value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? result : null;
				} catch (global::System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		} 
		
		/// <summary>Returns a single action setting from the collection.</summary>
		/// <param name="i">Required. The index (position) of the action setting within the collection.</param>
		/// <returns>ActionSetting</returns>
		public ActionSetting this[int i] {
			get {
				try {
					// Item is invoked with the position, and the result is wrapped in an
					// ActionSetting without a null check. A host error is unwrapped below.
					return new ActionSetting(this.value.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
				 } catch (global::System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		
	}
}
