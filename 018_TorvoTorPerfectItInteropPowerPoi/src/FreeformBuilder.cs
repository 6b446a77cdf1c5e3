/*
 * Wraps a late-bound object behind typed members and forwards each call by name through reflection
 * on the wrapped value's runtime type. Every member follows the same path: look up the member on
 * value.GetType(), invoke it, and rethrow the inner exception of any TargetInvocationException, so
 * callers see the callee's own error rather than the reflection wrapper. A null result is returned
 * as null. ConvertToShape wraps a non-null result in a new Shape, while Application and Parent
 * return the raw object.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;


	public class FreeformBuilder 
	{
		/// <summary>
		/// Target of every forwarded call. It must be non-null before any member other than
		/// VSTOObject is used, because each of those members starts with value.GetType().
		/// </summary>
		internal object value;

		public FreeformBuilder(object value)
		{
			this.value = value;
		}

		/// <summary>VSTO object for the FreeformBuilder type</summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return value;
			}
		}

		public void AddNodes([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoSegmentType SegmentType, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoEditingType EditingType, [In, MarshalAs(UnmanagedType.Struct)] float X1, [In, MarshalAs(UnmanagedType.Struct)] float Y1, [In, Optional, DefaultParameterValue(0f), MarshalAs(UnmanagedType.Struct)] float X2, [In, Optional, DefaultParameterValue(0f), MarshalAs(UnmanagedType.Struct)] float Y2, [In, Optional, DefaultParameterValue(0f), MarshalAs(UnmanagedType.Struct)] float X3, [In, Optional, DefaultParameterValue(0f), MarshalAs(UnmanagedType.Struct)] float Y3) 
		{
		// Arguments are packed in the target's positional order, and all eight are always sent, so
		// omitted trailing coordinates arrive as 0f rather than as missing.
		object[] paramArray1 = new object[] {SegmentType,EditingType,X1,Y1,X2,Y2,X3,Y3};

		try 
		{
		this.value.GetType().InvokeMember( "AddNodes", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, this.value,  paramArray1);
		}
		catch (TargetInvocationException Ex)
		{
		throw Ex.InnerException;
		}
		}

		public Shape ConvertToShape() 
		{

		try 
		{
		object obj1 =  this.value.GetType().InvokeMember( "ConvertToShape", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, this.value,  null);
		if (obj1 != null) 
		return new Shape(obj1);
		return null;
		}
		catch (TargetInvocationException Ex)
		{
		throw Ex.InnerException;
		}
		}

		public object Application 
		{
		get 
		{

		try 
		{
		object obj1 =  this.value.GetType().InvokeMember( "Application", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null);
		if (obj1 != null) 
		return obj1;
		return null;
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		}

		public int Creator 
		{
		get 
		{

		try 
		{
		return (int)this.value.GetType().InvokeMember( "Creator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null);
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		}

		public object Parent 
		{
		get 
		{

		try 
		{
		object obj1 =  this.value.GetType().InvokeMember( "Parent", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null);
		if (obj1 != null) 
		return obj1;
		return null;
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		}
		}
}
