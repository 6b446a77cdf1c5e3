/*
 * Gives typed access to a late-bound placeholder object by forwarding each property read or write
 * by name through reflection on the wrapped value. Application wraps its non-null result in a new
 * Application, Parent returns the raw object, and Type and ContainedType convert an integer result
 * to their enums. Name is the only writable member. Failures inside the target surface as the
 * inner exception of the reflection wrapper.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Reflection;
	using System.Security.Permissions;


	public class PlaceholderFormat 
	{
		internal object value;

		public PlaceholderFormat(object value)
		{
			this.value = value;
		}

		/// <summary>VSTO object for the PlaceholderFormat type</summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return value;
			}
		}

		public Application Application 
		{
		get 
		{

		try 
		{
		object obj1 =  this.value.GetType().InvokeMember( "Application", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null);
		if (obj1 != null) 
		return new Application(obj1);
		return null;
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

		public PpPlaceholderType Type 
		{
		get 
		{

		try 
		{
		// A null result cannot be unboxed to int, so this getter throws instead of returning a
		// default value.
		return (PpPlaceholderType)((int)this.value.GetType().InvokeMember( "Type", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null));
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		}

		public string Name 
		{
		get 
		{

		try 
		{
		object obj1 =  this.value.GetType().InvokeMember( "Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null);
		// Only a non-null result is cast to string. A null result is passed back as null, and a
		// non-string result would fail the cast.
		if (obj1 != null) 
		return (string)obj1;
		return null;
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		set 
		{

		try 
		{
		// The new name is sent in a one-element argument array, so a null name reaches the target
		// as a null argument.
		this.value.GetType().InvokeMember( "Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null, this.value, new object[] {value});
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		}

		public Microsoft.Office.Core.MsoShapeType ContainedType 
		{
		get 
		{

		try 
		{
		return (Microsoft.Office.Core.MsoShapeType)((int)this.value.GetType().InvokeMember( "ContainedType", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null));
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		}
		}
}
