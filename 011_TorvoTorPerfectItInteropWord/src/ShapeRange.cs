/*
 * Exposes a loosely typed shape-collection object through a strongly typed ShapeRange by late
 * binding: most members look up a member of the same name on the held object with
 * Type.InvokeMember and forward the call and its arguments. The object arrives once through the
 * constructor and sits in the value field, the only state the class keeps. Object results are
 * usually wrapped in the matching wrapper class (Shape, ShapeRange, Frame, FillFormat and others),
 * while numbers, enums and strings are unboxed or cast. The forwarding members catch
 * TargetInvocationException and rethrow its inner exception. Enumeration and the integer indexer
 * hand out Shape wrappers for the range's members.
 */
#pragma warning disable 1591

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Implementing IEnumerable&lt;Shape&gt; lets callers use foreach and LINQ over the range; each
    /// enumeration asks the held object for a new enumerator rather than reusing one.
    /// </summary>
    public class ShapeRange : global::System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.Shape>
    {
        /// <summary>
        /// Asks the held object for its own enumerator by invoking a method named GetEnumerator,
        /// casts the result to the non-generic IEnumerator and hands it to ShapeEnumerator, which
        /// is what the caller iterates. Unlike the members below, this call has no
        /// TargetInvocationException handler, so a failure inside the target's GetEnumerator
        /// reaches the caller still wrapped. A result that is not an IEnumerator fails the cast
        /// with InvalidCastException.
        /// </summary>
        public global::System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.Shape> GetEnumerator()
		{
			return new ShapeEnumerator((global::System.Collections.IEnumerator)value.GetType().InvokeMember(
				"GetEnumerator",
				global::System.Reflection.BindingFlags.InvokeMethod,
				null,
				value,
				null));
		}
	
		/// <summary>
		/// IEnumerable&lt;T&gt; requires this explicit non-generic form; it delegates to the
		/// generic version so both paths produce the same ShapeEnumerator.
		/// </summary>
		global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		/// <summary>
		/// The object every forwarding member talks to. It is read through GetType() on each call,
		/// so member lookup happens against this object's runtime type every time. It is internal,
		/// so code elsewhere in the assembly can read it directly. Nothing in this class reassigns
		/// it after construction.
		/// </summary>
		internal object value;

		/// <summary>
		/// Stores the object without a check. A null argument is accepted here, but every
		/// forwarding member then throws NullReferenceException at value.GetType(). The factory
		/// members in this file only build a ShapeRange after seeing a non-null result, as
		/// Duplicate and Ungroup show.
		/// </summary>
		public ShapeRange(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Returns the held object itself, with no wrapper, for callers that need a member this
		/// class does not forward. The Obsolete attribute makes each use raise a build warning with
		/// the given message, but the property still returns the object.
		/// </summary>
		[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
    
    			/// <summary>
    			/// Forwards to the target's Align with the alignment command and the RelativeTo
    			/// flag. InvokeMember binds the arguments by position, so the order in paramsArray
    			/// must match the target's parameter list. The enum is boxed as its own type, and
    			/// RelativeTo goes as a boxed Int32.
    			/// </summary>
    			public void Align(
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoAlignCmd Align, 
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] int RelativeTo)
		{
			object[] paramsArray = new object[] {
					Align,
					RelativeTo};
			try 
			{
				value.GetType().InvokeMember(
					"Align",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				// Unwraps the reflection wrapper so the caller sees the exception the target's
				// Align raised, not a TargetInvocationException. Exceptions from the binding step
				// itself, such as MissingMethodException when the target has no member of this
				// name, are not TargetInvocationException, so they skip this catch and reach the
				// caller unchanged. Every catch block below works the same way.
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Has no arguments, so null goes in as the argument array, which InvokeMember treats as an
		/// empty argument list. Whatever the target returns is discarded.
		/// </summary>
		public void Apply(
			)
		{
			try 
			{
				value.GetType().InvokeMember(
					"Apply",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					null);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Forwards with no arguments. The wrapper still holds the same object afterwards and
		/// nothing marks it as used up, so any later call on this ShapeRange goes to that object in
		/// whatever state its own Delete left it.
		/// </summary>
		public void Delete(
			)
		{
			try 
			{
				value.GetType().InvokeMember(
					"Delete",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					null);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Has the same two-argument shape as Align: the distribute command, then the int
		/// RelativeTo, boxed in that order. Swapping them in paramsArray would send the enum where
		/// the target expects the integer.
		/// </summary>
		public void Distribute(
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoDistributeCmd Distribute, 
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] int RelativeTo)
		{
			object[] paramsArray = new object[] {
					Distribute,
					RelativeTo};
			try 
			{
				value.GetType().InvokeMember(
					"Distribute",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Returns the target's Duplicate result as a new ShapeRange. The original wrapper keeps
		/// pointing at the source object, so later calls on it act on the source, not the copy.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.ShapeRange Duplicate(
			)
		{
			try 
			{
				object result = value.GetType().InvokeMember(
					"Duplicate",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					null);
			
				// A null result is returned as null rather than wrapped. A ShapeRange around null
				// would throw NullReferenceException on its first member access, far from the
				// cause.
				if(result != null)
				{
					return new ShapeRange(result);
				}
				return null;
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Sends the flip command as the only argument. The read-only HorizontalFlip and
		/// VerticalFlip properties further down report the result, and this is the only member here
		/// that changes it.
		/// </summary>
		public void Flip(
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoFlipCmd FlipCmd)
		{
			object[] paramsArray = new object[] {
					FlipCmd};
			try 
			{
				value.GetType().InvokeMember(
					"Flip",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Passes the float increment unchanged. The wrapper neither scales nor validates it, so a
		/// negative or very large value reaches the target as is. For example,
		/// IncrementLeft(-12.5f) sends { -12.5f }.
		/// </summary>
		public void IncrementLeft(
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Increment)
		{
			object[] paramsArray = new object[] {
					Increment};
			try 
			{
				value.GetType().InvokeMember(
					"IncrementLeft",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Sends the rotation increment as a boxed float. This class does no range check or
		/// wrapping to a full turn; the Rotation property below reports whatever value the target
		/// settles on.
		/// </summary>
		public void IncrementRotation(
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Increment)
		{
			object[] paramsArray = new object[] {
					Increment};
			try 
			{
				value.GetType().InvokeMember(
					"IncrementRotation",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Vertical counterpart of IncrementLeft, with the same single float argument and no local
		/// checks.
		/// </summary>
		public void IncrementTop(
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Increment)
		{
			object[] paramsArray = new object[] {
					Increment};
			try 
			{
				value.GetType().InvokeMember(
					"IncrementTop",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Returns a single Shape rather than a ShapeRange: a non-null Group result is wrapped in
		/// Shape. This wrapper keeps its original object afterwards and does not switch to the
		/// grouped result, so callers that want to keep working on the group must use the returned
		/// Shape.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.Shape Group(
			)
		{
			try 
			{
				object result = value.GetType().InvokeMember(
					"Group",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					null);
			
				if(result != null)
				{
					return new Shape(result);
				}
				return null;
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Forwarded with no arguments. The wrapper keeps no record of the call, so any order
		/// needed between PickUp and Apply is left entirely to the target.
		/// </summary>
		public void PickUp(
			)
		{
			try 
			{
				value.GetType().InvokeMember(
					"PickUp",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					null);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Wraps the result like Group does: a non-null result becomes a Shape, and null is
		/// returned as null.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.Shape Regroup(
			)
		{
			try 
			{
				object result = value.GetType().InvokeMember(
					"Regroup",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					null);
			
				if(result != null)
				{
					return new Shape(result);
				}
				return null;
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Has no arguments and no result. A failure inside the target arrives as the target's own
		/// exception through the catch below.
		/// </summary>
		public void RerouteConnections(
			)
		{
			try 
			{
				value.GetType().InvokeMember(
					"RerouteConnections",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					null);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Always sends three arguments. When the caller leaves out Scale, the C# default
		/// msoScaleFromTopLeft is filled in at the call site, so the target never receives a
		/// missing third argument. For example, ScaleHeight(1.5f, msoFalse) sends { 1.5f, msoFalse,
		/// msoScaleFromTopLeft }.
		/// </summary>
		public void ScaleHeight(
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Factor, 
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState RelativeToOriginalSize, 
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoScaleFrom Scale = Microsoft.Office.Core.MsoScaleFrom.msoScaleFromTopLeft)
		{
			object[] paramsArray = new object[] {
					Factor,
					RelativeToOriginalSize,
					Scale};
			try 
			{
				value.GetType().InvokeMember(
					"ScaleHeight",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Width counterpart of ScaleHeight, with the same three-element array in the same order
		/// and the same top-left default for Scale.
		/// </summary>
		public void ScaleWidth(
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Factor, 
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState RelativeToOriginalSize, 
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoScaleFrom Scale = Microsoft.Office.Core.MsoScaleFrom.msoScaleFromTopLeft)
		{
			object[] paramsArray = new object[] {
					Factor,
					RelativeToOriginalSize,
					Scale};
			try 
			{
				value.GetType().InvokeMember(
					"ScaleWidth",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Replace is typed object, so whatever the caller supplies is boxed into the one-element
		/// array and forwarded with no conversion or check. The target alone decides which values
		/// it accepts.
		/// </summary>
		public void Select(
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Replace)
		{
			object[] paramsArray = new object[] {
					Replace};
			try 
			{
				value.GetType().InvokeMember(
					"Select",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// No arguments and no result. Any effect happens only inside the target; this wrapper's
		/// state stays as it was.
		/// </summary>
		public void SetShapesDefaultProperties(
			)
		{
			try 
			{
				value.GetType().InvokeMember(
					"SetShapesDefaultProperties",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					null);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Returns a ShapeRange wrapping whatever the target's Ungroup produces, or null if that is
		/// null. The current wrapper still holds the original object, so calls on it do not reach
		/// the ungrouped members; use the returned range for those.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.ShapeRange Ungroup(
			)
		{
			try 
			{
				object result = value.GetType().InvokeMember(
					"Ungroup",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					null);
			
				if(result != null)
				{
					return new ShapeRange(result);
				}
				return null;
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Sends the z-order command as the single argument. ZOrderPosition below is read-only, so
		/// this call is the only way this class changes stacking order.
		/// </summary>
		public void ZOrder(
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoZOrderCmd ZOrderCmd)
		{
			object[] paramsArray = new object[] {
					ZOrderCmd};
			try 
			{
				value.GetType().InvokeMember(
					"ZOrder",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Wraps a non-null ConvertToFrame result in Frame. This object's value field stays
		/// unchanged, so the caller should switch to the returned Frame.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.Frame ConvertToFrame(
			)
		{
			try 
			{
				object result = value.GetType().InvokeMember(
					"ConvertToFrame",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					null);
			
				if(result != null)
				{
					return new Frame(result);
				}
				return null;
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Wraps the conversion result in InlineShape when it is non-null. As with ConvertToFrame,
		/// this ShapeRange keeps its original object.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.InlineShape ConvertToInlineShape(
			)
		{
			try 
			{
				object result = value.GetType().InvokeMember(
					"ConvertToInlineShape",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					null);
			
				if(result != null)
				{
					return new InlineShape(result);
				}
				return null;
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Forwarded with no arguments; the return value, if any, is dropped.
		/// </summary>
		public void Activate(
			)
		{
			try 
			{
				value.GetType().InvokeMember(
					"Activate",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					null);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// CanvasCropLeft, CanvasCropTop, CanvasCropRight and CanvasCropBottom each forward one
		/// float named Increment to the target member of the same name. They differ only in that
		/// name string, so a typo there would surface as MissingMethodException.
		/// </summary>
		public void CanvasCropLeft(
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Increment)
		{
			object[] paramsArray = new object[] {
					Increment};
			try 
			{
				value.GetType().InvokeMember(
					"CanvasCropLeft",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void CanvasCropTop(
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Increment)
		{
			object[] paramsArray = new object[] {
					Increment};
			try 
			{
				value.GetType().InvokeMember(
					"CanvasCropTop",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		public void CanvasCropRight(
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Increment)
		{
			object[] paramsArray = new object[] {
					Increment};
			try 
			{
				value.GetType().InvokeMember(
					"CanvasCropRight",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// The increment is not checked, so whether a negative or oversized value is accepted is
		/// decided by the target.
		/// </summary>
		public void CanvasCropBottom(
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] float Increment)
		{
			object[] paramsArray = new object[] {
					Increment};
			try 
			{
				value.GetType().InvokeMember(
					"CanvasCropBottom",
					global::System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (global::System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	
		/// <summary>
		/// Read with BindingFlags.GetProperty instead of InvokeMethod, so the target is asked for a
		/// property value. A non-null result is wrapped in this library's Application class. Each
		/// read builds a new wrapper, so two reads give different instances even when they wrap the
		/// same object.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.Application Application
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Application",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new Application(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Unboxes the result straight to int. If the target returns null or a boxed value of
		/// another type, the unbox throws NullReferenceException or InvalidCastException. Only
		/// TargetInvocationException is caught here, so these reach the caller as they are.
		/// </summary>
		public int Creator
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Creator",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (int)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Returns the raw object with no wrapper. Both branches of the null check give back
		/// exactly what the target returned, null included, so callers must cast it themselves.
		/// </summary>
		public object Parent
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Parent",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return result;
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Number of items in the range as reported by the target. It is read fresh on each access
		/// and never cached, so it reflects changes made through any path since the last read.
		/// </summary>
		public int Count
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Count",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (int)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// A non-null result is wrapped in Adjustments. The property is read-only here, so changes
		/// have to go through the returned wrapper.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.Adjustments Adjustments
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Adjustments",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new Adjustments(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Unboxing to an enum also accepts a boxed value of the enum's underlying integer type, so
		/// a plain boxed int from the target converts here without error.
		/// </summary>
		public Microsoft.Office.Core.MsoAutoShapeType AutoShapeType
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"AutoShapeType",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (Microsoft.Office.Core.MsoAutoShapeType)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			// The setter sends the enum boxed as its own type, unlike the Wd enums further down,
			// which are converted to int first.
			set
			{
				try
				{
					// Inside a setter, value is the incoming argument and hides the field, so the
					// target object has to be written as this.value. Without the this. prefix,
					// GetType() would run on the new value, and the call would go to the wrong
					// object.
					this.value.GetType().InvokeMember(
						"AutoShapeType",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Wraps a non-null Callout result in CalloutFormat. A null result stays null.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.CalloutFormat Callout
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Callout",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new CalloutFormat(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Read-only count from the target, unboxed to int with the same failure cases as Creator.
		/// </summary>
		public int ConnectionSiteCount
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"ConnectionSiteCount",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (int)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Read-only tri-state flag. A value that fits no MsoTriState member still unboxes, because
		/// enum unboxing does not check range.
		/// </summary>
		public Microsoft.Office.Core.MsoTriState Connector
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Connector",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (Microsoft.Office.Core.MsoTriState)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Returns a ConnectorFormat wrapper when the target supplies an object, otherwise null.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.ConnectorFormat ConnectorFormat
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"ConnectorFormat",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new ConnectorFormat(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// A non-null Fill result is wrapped in FillFormat; changes are made through that returned
		/// wrapper.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.FillFormat Fill
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Fill",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new FillFormat(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// The grouped members come back wrapped in GroupShapes, which is a separate collection
		/// wrapper from this ShapeRange.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.GroupShapes GroupItems
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"GroupItems",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new GroupShapes(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// The getter unboxes to float, so the target must return a boxed Single. A boxed Double
		/// fails with InvalidCastException instead of being converted. The setter boxes the float
		/// and sends it with SetProperty.
		/// </summary>
		public float Height
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Height",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (float)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"Height",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Read-only here; the Flip method is how this class changes it.
		/// </summary>
		public Microsoft.Office.Core.MsoTriState HorizontalFlip
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"HorizontalFlip",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (Microsoft.Office.Core.MsoTriState)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Float position read and written through GetProperty and SetProperty. The getter needs
		/// the same boxed Single that Height needs.
		/// </summary>
		public float Left
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Left",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (float)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"Left",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// A non-null result is wrapped in LineFormat.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.LineFormat Line
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Line",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new LineFormat(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
			/// <summary>
			/// Tri-state read and write. The setter forwards the enum boxed as MsoTriState with no
			/// check of its range.
			/// </summary>
			public Microsoft.Office.Core.MsoTriState LockAspectRatio
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"LockAspectRatio",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (Microsoft.Office.Core.MsoTriState)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"LockAspectRatio",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// A null result stays null, and any other result is cast to string, which throws
		/// InvalidCastException if the target returns a non-string. The setter forwards null
		/// unchanged when given null.
		/// </summary>
		public string Name
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Name",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return (string)result;
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"Name",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Wraps a non-null result in ShapeNodes.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.ShapeNodes Nodes
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Nodes",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new ShapeNodes(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// The getter returns the target's rotation unboxed to float. The setter sends the new
		/// value as is, with no normalisation into a single turn. For example, setting 370 sends
		/// 370.
		/// </summary>
		public float Rotation
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Rotation",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (float)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"Rotation",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Each of the format properties from here to ThreeD wraps a non-null result in the
		/// matching wrapper class and returns null otherwise.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.PictureFormat PictureFormat
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"PictureFormat",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new PictureFormat(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		public TorvoTor.PerfectIt.Interop.Word.ShadowFormat Shadow
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Shadow",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new ShadowFormat(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		public TorvoTor.PerfectIt.Interop.Word.TextEffectFormat TextEffect
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"TextEffect",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new TextEffectFormat(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		public TorvoTor.PerfectIt.Interop.Word.TextFrame TextFrame
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"TextFrame",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new TextFrame(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		public TorvoTor.PerfectIt.Interop.Word.ThreeDFormat ThreeD
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"ThreeD",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new ThreeDFormat(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Vertical position, using the same float unboxing rule as Left and Height in both
		/// directions.
		/// </summary>
		public float Top
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Top",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (float)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"Top",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// The name Type refers to this property inside the class. The getter unboxes the result
		/// directly to MsoShapeType.
		/// </summary>
		public Microsoft.Office.Core.MsoShapeType Type
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Type",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (Microsoft.Office.Core.MsoShapeType)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Read-only like HorizontalFlip; only Flip changes it here.
		/// </summary>
		public Microsoft.Office.Core.MsoTriState VerticalFlip
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"VerticalFlip",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (Microsoft.Office.Core.MsoTriState)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Returns whatever object the target gives, unwrapped and uncast. The null check passes
		/// the same reference either way, so callers must know its runtime shape themselves.
		/// </summary>
		public object Vertices
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Vertices",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return result;
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Tri-state read and write. The setter forwards MsoTriState boxed as is.
		/// </summary>
		public Microsoft.Office.Core.MsoTriState Visible
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Visible",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (Microsoft.Office.Core.MsoTriState)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"Visible",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Width follows the same float rules as Height: the getter needs an exact boxed Single,
		/// and the setter sends the value unchanged.
		/// </summary>
		public float Width
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Width",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (float)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"Width",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Read-only integer. The ZOrder method above is the way to change it through this class.
		/// </summary>
		public int ZOrderPosition
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"ZOrderPosition",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (int)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// A non-null result is wrapped in Hyperlink, and a new wrapper is built on each read.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.Hyperlink Hyperlink
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Hyperlink",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new Hyperlink(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// This Wd enum is the library's own type, not one the target knows, so both directions go
		/// through int.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.WdRelativeHorizontalPosition RelativeHorizontalPosition
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"RelativeHorizontalPosition",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					// The result must be a boxed Int32: it is unboxed to int and then converted.
					// For example, a returned 1 becomes (WdRelativeHorizontalPosition)1. A boxed
					// value of any other type throws InvalidCastException.
					return (TorvoTor.PerfectIt.Interop.Word.WdRelativeHorizontalPosition)(int)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// The enum is cast back to int before boxing, so the target receives a plain
					// integer rather than a value of the library's enum type.
					this.value.GetType().InvokeMember(
						"RelativeHorizontalPosition",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { (int)value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Same int round trip as RelativeHorizontalPosition: the getter does unbox to int, then
		/// convert to the enum, and the setter sends (int)value.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.WdRelativeVerticalPosition RelativeVerticalPosition
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"RelativeVerticalPosition",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (TorvoTor.PerfectIt.Interop.Word.WdRelativeVerticalPosition)(int)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"RelativeVerticalPosition",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { (int)value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Typed as a plain int in both directions rather than a tri-state. The getter needs a
		/// boxed Int32 from the target.
		/// </summary>
		public int LockAnchor
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"LockAnchor",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (int)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"LockAnchor",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Wraps a non-null result in WrapFormat.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.WrapFormat WrapFormat
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"WrapFormat",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new WrapFormat(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// The anchor comes back wrapped in this library's Range class, or as null when the target
		/// returns none.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.Range Anchor
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Anchor",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new Range(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// String property with the same cast rules as Name: null passes through, and a non-string
		/// result throws InvalidCastException.
		/// </summary>
		public string AlternativeText
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"AlternativeText",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return (string)result;
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"AlternativeText",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Read-only tri-state unboxed directly to MsoTriState.
		/// </summary>
		public Microsoft.Office.Core.MsoTriState HasDiagram
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"HasDiagram",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (Microsoft.Office.Core.MsoTriState)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// The result is cast to the IMsoDiagram interface instead of being wrapped, so a non-null
		/// result that does not implement it throws InvalidCastException.
		/// </summary>
		public Microsoft.Office.Core.IMsoDiagram Diagram
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Diagram",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return (Microsoft.Office.Core.IMsoDiagram)result;
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Read-only tri-state, unboxed the same way as HasDiagram.
		/// </summary>
		public Microsoft.Office.Core.MsoTriState HasDiagramNode
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"HasDiagramNode",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (Microsoft.Office.Core.MsoTriState)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Wraps a non-null result in DiagramNode.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.DiagramNode DiagramNode
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"DiagramNode",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new DiagramNode(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Read-only tri-state unboxed directly to MsoTriState.
		/// </summary>
		public Microsoft.Office.Core.MsoTriState Child
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Child",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (Microsoft.Office.Core.MsoTriState)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Returns a Shape wrapper, not a ShapeRange, around the target's result, or null when
		/// there is none.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.Shape ParentGroup
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"ParentGroup",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new Shape(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// A non-null result is wrapped in CanvasShapes.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.CanvasShapes CanvasItems
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"CanvasItems",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new CanvasShapes(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Read-only int, unboxed directly. A null result throws NullReferenceException at the
		/// unbox.
		/// </summary>
		public int ID
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"ID",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (int)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
				/// <summary>
				/// Write-only: there is no getter, so code that reads RTF fails to build rather
				/// than failing at run time. The string is forwarded as given, null included.
				/// </summary>
				public string RTF
		{
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"RTF",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Read and write as a plain int. The getter unboxes a boxed Int32, and the setter boxes
		/// the int unchanged.
		/// </summary>
		public int LayoutInCell
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"LayoutInCell",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (int)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"LayoutInCell",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// LeftRelative, TopRelative, WidthRelative and HeightRelative share the float pattern of
		/// Left: the getter needs an exact boxed Single, and the setter sends the value with no
		/// range check.
		/// </summary>
		public float LeftRelative
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"LeftRelative",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (float)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"LeftRelative",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		public float TopRelative
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"TopRelative",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (float)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"TopRelative",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		public float WidthRelative
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"WidthRelative",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (float)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"WidthRelative",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		public float HeightRelative
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"HeightRelative",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (float)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"HeightRelative",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Goes through int in both directions like RelativeHorizontalPosition: the getter unboxes
		/// an Int32 and converts it to the library enum, and the setter sends (int)value.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.WdRelativeHorizontalSize RelativeHorizontalSize
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"RelativeHorizontalSize",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (TorvoTor.PerfectIt.Interop.Word.WdRelativeHorizontalSize)(int)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"RelativeHorizontalSize",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { (int)value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Same int conversion as RelativeHorizontalSize, for the vertical enum.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.WdRelativeVerticalSize RelativeVerticalSize
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"RelativeVerticalSize",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (TorvoTor.PerfectIt.Interop.Word.WdRelativeVerticalSize)(int)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"RelativeVerticalSize",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { (int)value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// SoftEdge, Glow and Reflection each wrap a non-null result in their format class and
		/// return null otherwise.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.SoftEdgeFormat SoftEdge
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"SoftEdge",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new SoftEdgeFormat(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		public TorvoTor.PerfectIt.Interop.Word.GlowFormat Glow
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Glow",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new GlowFormat(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		public TorvoTor.PerfectIt.Interop.Word.ReflectionFormat Reflection
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Reflection",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return new ReflectionFormat(result);
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// Cast, not wrapped: the result is returned as the library's TextFrame2 type, and a
		/// non-null object of another type throws InvalidCastException.
		/// </summary>
		public Microsoft.Office.Core.TextFrame2 TextFrame2
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"TextFrame2",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return (Microsoft.Office.Core.TextFrame2)result;
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
			/// <summary>
			/// Getter unboxes to MsoShapeStyleIndex, and the setter forwards the enum boxed as its
			/// own type.
			/// </summary>
			public Microsoft.Office.Core.MsoShapeStyleIndex ShapeStyle
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"ShapeStyle",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (Microsoft.Office.Core.MsoShapeStyleIndex)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"ShapeStyle",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
			/// <summary>
			/// Same enum handling as ShapeStyle: direct unbox on read and the boxed enum sent on
			/// write.
			/// </summary>
			public Microsoft.Office.Core.MsoBackgroundStyleIndex BackgroundStyle
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"BackgroundStyle",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					return (Microsoft.Office.Core.MsoBackgroundStyleIndex)result;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"BackgroundStyle",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	
		/// <summary>
		/// String read and write with the same null and cast rules as Name and AlternativeText.
		/// </summary>
		public string Title
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember(
						"Title",
						global::System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						null);
				
					if(result != null)
					{
						return (string)result;
					}
					return null;
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"Title",
						global::System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] { value });
				
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Fetches one member by invoking a method named Item with i boxed as the only argument,
		/// using InvokeMethod rather than GetProperty. The index is passed unchanged, so its base
		/// and valid range are whatever the target accepts. An out-of-range index fails inside the
		/// target and reaches the caller unwrapped. The result is wrapped in a new Shape without a
		/// null check, and each access builds a fresh wrapper.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.Shape this[int i]
		{
			get
			{
				try
				{
					return new TorvoTor.PerfectIt.Interop.Word.Shape(value.GetType().InvokeMember(
						"Item",
						global::System.Reflection.BindingFlags.InvokeMethod,
						null,
						value,
						new object[] { i }));
				}
				catch (global::System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}

#pragma warning restore 1591
