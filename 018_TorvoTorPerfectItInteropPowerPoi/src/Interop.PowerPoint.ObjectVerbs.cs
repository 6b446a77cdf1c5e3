namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Represents a strongly typed collection of ObjectVerbs.
	/// </summary>
	public class ObjectVerbs : global::System.Collections.Generic.IEnumerable<string>
	{
		
		/// <summary>
		/// The host verb collection. Verbs are enumerated as strings rather than as wrapper
		/// objects.
		/// </summary>
		internal object value;
		
        /// <summary>
        /// Gets a String.
        /// </summary>
		/// <returns>A String.</returns>
		public global::System.Collections.Generic.IEnumerator<System.String>GetEnumerator() {
			// The host enumerator is cast and wrapped so that each verb comes back as a string. A
			// non-IEnumerator result throws InvalidCastException.
			return new StringEnumerator( (global::System.Collections.IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null));
		}

		/// <summary>
		/// Non-generic enumeration goes through the same string enumerator.
		/// </summary>
		global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}
		
		public ObjectVerbs(object value)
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
		/// Returns a single item from the collection by its index.
		/// </summary>
		/// <param name="Index">An object that specifies the item to be returned by index, within the collection.</param>
		/// <returns>object</returns>
		public object _Index([global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] int Index) {
			global::System.Object[] paramsArray1;
			paramsArray1 = new object[1];
			paramsArray1[0] = Index;
			try {
                // The _Index member is called by name with a single int. Its result is returned
                // untyped, so callers must cast it themselves.
                var result = this.value.GetType().InvokeMember("_Index", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray1);
                return result != null ? result : null;
			} catch (global::System.Reflection.TargetInvocationException e) {
				throw e.InnerException;
			}
			
		}
		
		/// <summary>
		/// Returns the number of items in the collection.
		/// </summary>
		/// <returns>System.Int32</returns>
		public int Count {
			get {
				try {
					// The unboxing cast requires the host to return an Int32.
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
                    // Unlike GroupShapes and ShapeNodes, this getter wraps the host Application in
                    // the typed Application class, and a null stays null.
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
                    // Parent is returned untyped because its kind depends on where the verbs
                    // collection came from.
                    var result = this.value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? result : null;
				} catch (global::System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		} 
		
	}
}
