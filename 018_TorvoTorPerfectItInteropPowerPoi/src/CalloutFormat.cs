using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
/// <summary>
/// Late-bound wrapper around a PowerPoint callout format object. Every member resolves its name at
/// run time through IDispatch, so a misspelt member name fails only when called, not at compile
/// time.
/// </summary>
public class CalloutFormat {
	
	/// <summary>
	/// The live COM object every call is dispatched to. It is never checked for null, so a null
	/// here surfaces as a NullReferenceException on the first member call.
	/// </summary>
	internal object value;
	
	///<summary>
	///Default constructor
	///</summary>
	public CalloutFormat(object value)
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
	/// Takes no arguments; the member is invoked by name with a null argument array.
	/// </summary>
	public void AutomaticLength ()    {
		try    {
	  var result = value.GetType().InvokeMember(
		   "AutomaticLength",
			BindingFlags.Default |
			BindingFlags.InvokeMethod,
			null,
			this.value,
			null);
			
		} catch(System.Reflection.TargetInvocationException t) {
			// Rethrowing the inner exception hands the caller the COMException raised by
			// PowerPoint instead of the reflection wrapper, but it resets that exception's stack
			// trace to this line.
			throw t.InnerException;
		}
	}

	/// <summary>
	/// The float is boxed into a one-element argument array; the MarshalAs attribute has no effect
	/// on a reflection call and only documents the intended VARIANT shape.
	/// </summary>
	public void CustomDrop ([In, MarshalAs(UnmanagedType.Struct)] float Drop)    {
		object[] Parameters = new object[1];
		Parameters[0] = Drop;
	   
		try    {
	  var result = value.GetType().InvokeMember(
		   "CustomDrop",
			BindingFlags.Default |
			BindingFlags.InvokeMethod,
			null,
			this.value,
			Parameters);
			
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
	}

	public void CustomLength ([In, MarshalAs(UnmanagedType.Struct)] float Length)    {
		object[] Parameters = new object[1];
		Parameters[0] = Length;
	   
		try    {
	  var result = value.GetType().InvokeMember(
		   "CustomLength",
			BindingFlags.Default |
			BindingFlags.InvokeMethod,
			null,
			this.value,
			Parameters);
			
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
	}

	/// <summary>
	/// The enum is passed boxed as the Office enum type, not cast to int, unlike the
	/// PowerPoint-specific enums in the other wrappers.
	/// </summary>
	public void PresetDrop ([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoCalloutDropType DropType)    {
		object[] Parameters = new object[1];
		Parameters[0] = DropType;
	   
		try    {
	  var result = value.GetType().InvokeMember(
		   "PresetDrop",
			BindingFlags.Default |
			BindingFlags.InvokeMethod,
			null,
			this.value,
			Parameters);
			
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
	}

	/// <summary>
	/// Returns a application object
	/// </summary>
	/// <value>The application object</value>
	public object Application {
		get {
		try    {
	  // Application is returned as a raw COM object here, not wrapped, unlike the wrappers that
	  // build an Application instance.
	  var Result = value.GetType().InvokeMember(
		   "Application",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		// Both branches return Result unchanged; a null from PowerPoint comes back as null.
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
			
		// Unboxing cast: it throws InvalidCastException if the returned VARIANT is not exactly a
		// 32-bit integer.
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
	
	///<summary>
	///True if the horizontal line from the point of callout forks near the text
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public Microsoft.Office.Core.MsoTriState Accent {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Accent",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		// MsoTriState is unboxed straight from the result, so a value that is not of this enum
		// type or its underlying int fails the cast.
		return (Microsoft.Office.Core.MsoTriState)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		// Inside the setter, the keyword value is the new property value, while this.value is the
		// wrapped COM object; the two must not be swapped.
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "Accent",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Specifies how the callout line is oriented
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public Microsoft.Office.Core.MsoCalloutAngleType Angle {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Angle",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (Microsoft.Office.Core.MsoCalloutAngleType)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "Angle",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///True leader lines attach to the nearest side of the callout text box
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public Microsoft.Office.Core.MsoTriState AutoAttach {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "AutoAttach",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (Microsoft.Office.Core.MsoTriState)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "AutoAttach",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///True if Microsoft PowerPoint automatically sets the distance, or length, of the callout line each time the callout or its attached shape is moved
	///</summary>
	///<remarks>
 ///Read-only
 ///</remarks>
	public Microsoft.Office.Core.MsoTriState AutoLength {
		// Only a getter is exposed, so callers change this setting through AutomaticLength or
		// CustomLength.
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "AutoLength",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (Microsoft.Office.Core.MsoTriState)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///True if the callout has a border
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public Microsoft.Office.Core.MsoTriState Border {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Border",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (Microsoft.Office.Core.MsoTriState)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "Border",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Returns the distance from the horizontal leader line or figure to the top of the callout in points
	///</summary>
 ///<remarks>
 ///Read-only
 ///</remarks>
	public float Drop {
		// Read-only here; the drop is set through CustomDrop or PresetDrop.
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Drop",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		// Unboxing to float requires the COM result to be a single-precision value; a double would
		// throw InvalidCastException.
		return (float)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Specifies how the distance from the horizontal leader line or figure to the top of the callout is set
	///</summary>
 ///<remarks>
 ///Read-only
 ///</remarks>
	public Microsoft.Office.Core.MsoCalloutDropType DropType {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "DropType",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (Microsoft.Office.Core.MsoCalloutDropType)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Returns or sets the distance between the callout line and the callout in points
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public float Gap {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Gap",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (float)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "Gap",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Read-only
	///</summary>
 ///<remarks>
 ///Read-only
 ///</remarks>
	public float Length {
		// No setter; CustomLength changes the value.
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Length",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (float)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Type of callout
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public Microsoft.Office.Core.MsoCalloutType Type {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Type",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		return (Microsoft.Office.Core.MsoCalloutType)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "Type",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
  
}
}
