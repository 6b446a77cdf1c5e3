namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Represents a strongly typed collection of GroupShapes.
	/// </summary>
	public class GroupShapes : global::System.Collections.Generic.IEnumerable<Shape>
	{
		
		/// <summary>
		/// The host object every member here reaches through late binding. The constructor stores
		/// it unchecked, so a null here fails on the first member call with a
		/// NullReferenceException.
		/// </summary>
		internal object value;
		
        /// <summary>
        /// Gets a Shape.
        /// </summary>
		/// <returns>A Shape.</returns>
		public global::System.Collections.Generic.IEnumerator<Shape>GetEnumerator() {
			// The host's own enumerator is cast to IEnumerator and wrapped so that each item comes
			// back as a Shape. If the host returns anything else, the cast throws
			// InvalidCastException.
			return new ShapeEnumerator( (global::System.Collections.IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null));
		}

		/// <summary>
		/// The non-generic IEnumerable path reuses the typed enumerator, so both ways of
		/// enumerating wrap items the same way.
		/// </summary>
		global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}
		
		/// <summary>
		/// The caller owns the passed object. It is kept as given and is not copied or checked.
		/// </summary>
		public GroupShapes(object value)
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
		
		/// <summary>The Range object represents a shape or other object, or a range of shapes or other objects, on a slide. A range of shapes or objects can represent either all the objects or shapes or selected objects or shapes on the slide. The available objects include shapes (autoshapes, freeform drawings, lines, tables, pictures, video clips, WordArt, sound clips, and OLE objects), body or text, comment text, and slide title. You can combine the individual shape ranges in any combination to arrive at a single combined shape range. For example, you can define a range that results from adding one range to another or by excluding one range from another.</summary>
		/// <param name="Index"> Required, <see cref = "object" />.  Specifies which shapes are in the new range. Can be an <see cref = "string" /> containing the shape name or a <see cref = "int" /> containing the shape index (the index must be between 1 and the count of shapes). Cannot be an array. </param>
		/// <returns>Returns a ShapeRange object.</returns>
		public ShapeRange Range([global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index) {
			// InvokeMember takes its arguments as an object array in the host's parameter order.
			// The single Index goes in slot 0 as a name or a 1-based position.
			global::System.Object[] paramsArray1;
			paramsArray1 = new object[1];
			paramsArray1[0] = Index;
			try {
                // Reflection wraps any error the host raises in a TargetInvocationException. The
                // catch below rethrows the inner exception so callers see the host's own error.
                var result = this.value.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray1);
                // A null from the host stays null rather than becoming an empty ShapeRange
                // wrapper.
                return result != null ? new ShapeRange(result) : null;
			} catch (global::System.Reflection.TargetInvocationException e) {
				throw e.InnerException;
			}
			
		}
		
		/// <summary>Returns the application for an object.</summary>
		/// <returns>Returns an Application object.</returns>
		public object Application {
			get {
				try {
					// The result is returned as a plain object and is not wrapped, unlike in
					// ObjectVerbs and ActionSettings.
					var result = this.value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? result : null;
				} catch (global::System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Returns a 32-bit integer that indicates the application in which an object 
		/// was created.
		/// </summary>
		/// <returns>A 32-bit integer.</returns>
		public int Creator {
			get {
				try {
					// Unboxing to int succeeds only if the host hands back a boxed Int32. Any
					// other numeric type throws InvalidCastException.
					return (int)this.value.GetType().InvokeMember("Creator", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				} catch (global::System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		} 
		
		/// <summary>Returns the parent object for the specified object. Read-only.</summary>
		/// <returns>Returns an object.</returns>
		public object Parent {
			get {
				try {
					var result = this.value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    return result != null ? result : null;
				} catch (global::System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		} 
		
		/// <summary>The number of objects in the collection. This member is read-only.</summary>
		/// <returns>Returns a Int32.</returns>
		public int Count {
			get {
				try {
					// The count is read fresh from the host on each access, so it follows any
					// change to the group.
					return (int)this.value.GetType().InvokeMember("Count", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				} catch (global::System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		} 
		
		/// <summary>Returns a single shape from the group.</summary>
		/// <param name="i">Required. The index (position) of the shape within the group.</param>
		/// <returns>Shape</returns>
		public Shape this[int i] {
			get {
				try {
					// Item is called as a method with the position. Whatever it returns is wrapped
					// in a Shape without a null check.
					return new Shape(this.value.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
				 } catch (global::System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		
	}
}
