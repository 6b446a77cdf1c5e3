namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Represents a strongly typed collection of ShapeNodes.
	/// </summary>
	public class ShapeNodes : global::System.Collections.Generic.IEnumerable<ShapeNode>
	{
		
		/// <summary>
		/// The host node collection used by every member. It is not checked for null.
		/// </summary>
		internal object value;
		
        /// <summary>
        /// Gets a ShapeNode.
        /// </summary>
		/// <returns>A ShapeNode.</returns>
		public global::System.Collections.Generic.IEnumerator<ShapeNode>GetEnumerator() {
			// The host enumerator is wrapped so that each item is typed as a ShapeNode. The cast
			// throws if the host returns something that is not an IEnumerator.
			return new ShapeNodeEnumerator( (global::System.Collections.IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null));
		}

		/// <summary>
		/// This explicit implementation forwards to the typed enumerator, so non-generic callers
		/// get the same wrapping.
		/// </summary>
		global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}
		
		public ShapeNodes(object value)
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
		/// Deletes the specified node.
		/// </summary>
		/// <param name="Index">Specifies the node to be deleted.  1 is the first node, 2 is the second node, and so on</param>
		public void Delete([global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] int Index) {
			// Index is boxed into a one-slot argument array. Positions are 1-based, as the doc
			// comment states.
			global::System.Object[] paramsArray1;
			paramsArray1 = new object[1];
			paramsArray1[0] = Index;
			try {
				// Any host failure, such as a position outside 1..Count, arrives as a
				// TargetInvocationException and is unwrapped below.
				this.value.GetType().InvokeMember("Delete", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray1);
			} catch (global::System.Reflection.TargetInvocationException e) {
				throw e.InnerException;
			}
			
		}
		
		/// <summary>
		/// Creates a node at the specified point.
		/// </summary>
		/// <param name="Index">Specifies the position of the node to be created.  1 is the first node, 2 is the second node, and so on</param>
		/// <param name="SegmentType">Specifies the type of the new segment:  msoSegmentLine or msoSegmentCurve</param>
		/// <param name="EditingType">This is what we call the "Node Type".  Specifies the node's editing type:  msoEditingAuto, msoEditingCorner, msoEditingSmooth, or msoEditingSymmetric</param>
		/// <param name="X1">Required Single.  X-coordinate of the specified node, in points</param>
		/// <param name="Y1">Required Single.  Y-coordinate of the specified node, in points</param>
		/// <param name="X2">Optional Single.  X-coordinate for the first control handle of the specified node, in points.  No entry is required for nodes on a line segment.</param>
		/// <param name="Y2">Optional Single.  Y-coordinate for the first control handle of the specified node, in points.  No entry is required for nodes on a line segment.</param>
		/// <param name="X3">Optional Single.  X-coordinate for the second control handle of the specified node, in points.  No entry is required for nodes on a line segment.</param>
		/// <param name="Y3">Optional Single.  Y-coordinate for the second control handle of the specified node, in points.  No entry is required for nodes on a line segment.</param>
		public void Insert([global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] int Index, [global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::Microsoft.Office.Core.MsoSegmentType SegmentType, [global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::Microsoft.Office.Core.MsoEditingType EditingType, [global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float X1, [global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Y1, [global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float X2 = 0f, [global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Y2 = 0f, [global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float X3 = 0f, [global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Y3 = 0f) {
			// All nine arguments are always sent, in the host's parameter order. When the caller
			// omits the control-handle coordinates, X2, Y2, X3 and Y3 go across as 0f rather than
			// being left out.
			global::System.Object[] paramsArray1;
			paramsArray1 = new object[9];
			paramsArray1[0] = Index;
			// The segment and editing types are boxed as their enum values. The slot order must
			// match Insert's parameter list, or the host will read the wrong values.
			paramsArray1[1] = SegmentType;
			paramsArray1[2] = EditingType;
			// Coordinates are floats in points. For example, X1 = 72f, Y1 = 36f places the node
			// one inch right and half an inch down.
			paramsArray1[3] = X1;
			paramsArray1[4] = Y1;
			paramsArray1[5] = X2;
			paramsArray1[6] = Y2;
			paramsArray1[7] = X3;
			paramsArray1[8] = Y3;
			try {
				this.value.GetType().InvokeMember("Insert", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray1);
			} catch (global::System.Reflection.TargetInvocationException e) {
				throw e.InnerException;
			}
			
		}
		
		/// <summary>
		/// Sets the editing type for the specified node.
		/// </summary>
		/// <param name="Index">Specifies the node to be modified.  1 is the first node, 2 is the second node, and so on</param>
		/// <param name="EditingType">This is what we call the "Node Type".  Specifies the new node type:  msoEditingAuto, msoEditingCorner, msoEditingSmooth, or msoEditingSymmetric</param>
		public void SetEditingType([global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] int Index, [global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::Microsoft.Office.Core.MsoEditingType EditingType) {
			// The order is position first, then node type, matching SetEditingType's parameter
			// list.
			global::System.Object[] paramsArray1;
			paramsArray1 = new object[2];
			paramsArray1[0] = Index;
			paramsArray1[1] = EditingType;
			try {
				this.value.GetType().InvokeMember("SetEditingType", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray1);
			} catch (global::System.Reflection.TargetInvocationException e) {
				throw e.InnerException;
			}
			
		}
		
		/// <summary>
		/// Sets the position of the specified node.
		/// </summary>
		/// <param name="Index">Specifies the node whose position is to be set.  1 is the first node, 2 is the second node, and so on</param>
		/// <param name="X1">Required Single.  X-coordinate of the specified node, in points</param>
		/// <param name="Y1">Required Single.  Y-coordinate of the specified node, in points</param>
		public void SetPosition([global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] int Index, [global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float X1, [global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Y1) {
			// Only the node's own point is sent. This call takes no control-handle coordinates.
			global::System.Object[] paramsArray1;
			paramsArray1 = new object[3];
			paramsArray1[0] = Index;
			paramsArray1[1] = X1;
			paramsArray1[2] = Y1;
			try {
				// Reordering X1 and Y1 in the array would swap the axes without any error.
				this.value.GetType().InvokeMember("SetPosition", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray1);
			} catch (global::System.Reflection.TargetInvocationException e) {
				throw e.InnerException;
			}
			
		}
		
		/// <summary>
		/// Sets the segment type for the specified node.
		/// </summary>
		/// <param name="Index">Specifies the node to be modified.  1 is the first node, 2 is the second node, and so on</param>
		/// <param name="SegmentType">Specifies the new segment type:  msoSegmentLine or msoSegmentCurve</param>
		public void SetSegmentType([global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] int Index, [global::System.Runtime.InteropServices.InAttribute][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] global::Microsoft.Office.Core.MsoSegmentType SegmentType) {
			// The order is position first, then segment type, matching SetSegmentType's parameter
			// list.
			global::System.Object[] paramsArray1;
			paramsArray1 = new object[2];
			paramsArray1[0] = Index;
			paramsArray1[1] = SegmentType;
			try {
				this.value.GetType().InvokeMember("SetSegmentType", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray1);
			} catch (global::System.Reflection.TargetInvocationException e) {
				throw e.InnerException;
			}
			
		}
		
		/// <summary>Returns the application for an object.</summary>
		/// <returns>Returns an Application object.</returns>
		public object Application {
			get {
				try {
					// The host's Application is passed back as a raw object, with no wrapper.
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
					// This direct cast throws InvalidCastException if the host returns anything
					// other than a boxed Int32.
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
					// Count is re-queried on every access, so it reflects inserts and deletes made
					// through this wrapper.
					return (int)this.value.GetType().InvokeMember("Count", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				} catch (global::System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		} 
		
		/// <summary>Returns a single node from the collection.</summary>
		/// <param name="i">Required. The index (position) of the node.  1 is the first node, 2 is the second node, and so on</param>
		/// <returns>ShapeNode</returns>
		public ShapeNode this[int i] {
			get {
				try {
					// The indexer calls Item as a method with a 1-based position and wraps the
					// result in a ShapeNode.
					return new ShapeNode(this.value.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
				 } catch (global::System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
		
	}
}
