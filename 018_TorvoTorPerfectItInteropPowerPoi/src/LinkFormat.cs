using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
/// <summary>
/// Late-bound wrapper around the link settings of a linked file or object.
/// </summary>
public class LinkFormat {
	
	internal object value;
	
	///<summary>
	///Default constructor
	///</summary>
	public LinkFormat(object value)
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
	/// Updates the view or link
	/// </summary>
	public void Update ()    {
		try    {
	  var result = value.GetType().InvokeMember(
		   "Update",
			BindingFlags.Default |
			BindingFlags.InvokeMethod,
			null,
			this.value,
			null);
			
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
	}

	/// <summary>
	/// Takes no arguments and returns nothing; the reflection result is discarded.
	/// </summary>
	public void BreakLink ()    {
		try    {
	  var result = value.GetType().InvokeMember(
		   "BreakLink",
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
			// Each read allocates a new Application wrapper; wrappers should not be compared by
			// reference.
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
	///Name of the file to link to
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public string SourceFullName {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "SourceFullName",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		if (Result != null) {
			return (string)Result;
		} else {
			return null;
		}
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		// The string is passed as given; a null value goes to PowerPoint unchecked.
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "SourceFullName",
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
	///True if the presentation is updated when the source file changes
	///</summary>
 ///<remarks>
 ///Read-write
 ///</remarks>
	public PpUpdateOption AutoUpdate {
		get {
		try    {
	  var Result = value.GetType().InvokeMember(
		   "AutoUpdate",
			BindingFlags.GetProperty,
			null,
			this.value,
			null);
			
		// Double cast: unbox to int, then convert to the enum; a direct enum unbox would fail on a
		// boxed int.
		return (PpUpdateOption)(int)Result;
		} catch(System.Reflection.TargetInvocationException t) {
			throw t.InnerException;
		}
		}
		set {
		try    {
	  this.value.GetType().InvokeMember(
		   "AutoUpdate",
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
