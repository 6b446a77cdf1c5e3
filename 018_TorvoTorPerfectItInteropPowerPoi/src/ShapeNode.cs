using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
/// <summary>
/// Late-bound wrapper around one node of a freeform shape. All members here are getters only.
/// </summary>
public class ShapeNode {
	
	///<summary>
	///An element in the node array
	///</summary>
	internal object value;
	
	///<summary>
	///Default constructor
	///</summary>
	public ShapeNode(object value)
	{
		this.value = value;
	}
		
	///<summary>
	///Gets the original interface type from Microsoft.Office.Interop.PowerPoint. Use this property if you need access to any functionality that is not available through the officially supported interface.
	///</summary>
	[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
	public object VSTOObject {
		get {
			return this.value;
		}
	}

	/// <summary>
	/// Returns a application object
	/// </summary>
	/// <value>The application object</value>
	public object Application {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Application",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		if (Result != null) {
			return Result;
		} else {
			return null;
		}
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	/// <summary>
	/// Returns a Int32 value
	/// </summary>
	/// <value>Int32 value of the property</value>
	public Int32 Creator {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Creator",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (Int32)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	/// <summary>
	/// Returns a object object
	/// </summary>
	/// <value>The object object</value>
	public object Parent {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Parent",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		if (Result != null) {
			return Result;
		} else {
			return null;
		}
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	/// <summary>
	/// Unboxed directly to the Office enum; a result of another boxed type throws
	/// InvalidCastException.
	/// </summary>
	public Microsoft.Office.Core.MsoEditingType EditingType {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "EditingType",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (Microsoft.Office.Core.MsoEditingType)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	/// <summary>
	/// Returns a object object
	/// </summary>
	/// <value>The object object</value>
	public object Points {
		// Points is passed back as the raw COM result without conversion, so callers must unpack
		// its shape themselves.
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Points",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		if (Result != null) {
			return Result;
		} else {
			return null;
		}
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	public Microsoft.Office.Core.MsoSegmentType SegmentType {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "SegmentType",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (Microsoft.Office.Core.MsoSegmentType)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
  
}
}
