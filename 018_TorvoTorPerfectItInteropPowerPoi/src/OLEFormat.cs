using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
/// <summary>
/// Late-bound wrapper around the OLE format of an embedded object.
/// </summary>
public class OLEFormat {
	
	internal object value;
	
	///<summary>
	///Default constructor
	///</summary>
	public OLEFormat(object value)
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
	/// Perform the action.
	/// </summary>
	public void DoVerb ([In, MarshalAs(UnmanagedType.Struct)] Int32 Index = 0)    {
		object[] Parameters = new object[1];
		Parameters[0] = Index;
	   
		try    {
	  var result = value.GetType().InvokeMember(
		   "DoVerb",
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
	/// Activate the object
	/// </summary>
	public void Activate ()    {
		try    {
	  var result = value.GetType().InvokeMember(
		   "Activate",
			BindingFlags.Default |
			BindingFlags.InvokeMethod,
			null,
			this.value,
			null);
			
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
	}

	
	///<summary>
	///Returns an Application object that represents the creator of the specified object. Read-only.
	///</summary>
	///<remarks>
 ///Read-only
 ///</remarks>
	public Application Application {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Application",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		if (Result != null) {
			// A non-null result is wrapped in a new Application instance on each call, so two
			// reads give two distinct wrappers around the COM object.
			return new Application(Result);
		} else {
			return null;
		}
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
	///Returns an ObjectVerbs collection that represents the verbs for the specified OLE object.
	///</summary>
	///<remarks>
 ///Read-only
 ///</remarks>
	public ObjectVerbs ObjectVerbs {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "ObjectVerbs",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		if (Result != null) {
			// Wrapped afresh on every read; null from PowerPoint stays null.
			return new ObjectVerbs(Result);
		} else {
			return null;
		}
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Returns the OLE Automation object for the specified object or control.
	///</summary>
	///<remarks>
 ///Read-only
 ///</remarks>
	public object Object {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "Object",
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
	///Returns the program identifier (ProgID) for the specified object or control as a string.
	///</summary>
	///<remarks>
 ///Read-only
 ///</remarks>
	public string ProgID {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "ProgID",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		if (Result != null) {
			// A cast rather than ToString, so a non-string result throws InvalidCastException
			// instead of being converted.
			return (string)Result;
		} else {
			return null;
		}
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
	}
	
	///<summary>
	///Specifies whether the object or control is colored the same as the rest of the OLE object.
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public PpFollowColors FollowColors {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "FollowColors",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		// Cast through int first, so the boxed COM integer unboxes before conversion to the
		// PowerPoint enum.
		return (PpFollowColors)(int)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "FollowColors",
			BindingFlags.SetProperty,
			null,
			this.value,
			new object[] { (int)value});
			
		#pragma warning disable 0168
		} catch(System.Reflection.TargetInvocationException t) {
			#pragma warning restore 0168
			throw t.InnerException;
		}
		}
	}
  
}
}
