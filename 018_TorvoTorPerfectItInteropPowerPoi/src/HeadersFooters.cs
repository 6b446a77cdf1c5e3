/*
 * Exposes a late-bound headers-and-footers object through typed members that forward by name via
 * reflection on the wrapped value's runtime type. Application and the four HeaderFooter properties
 * create a new wrapper on each read, so two reads give two distinct wrapper instances; a null
 * result yields null. Any TargetInvocationException raised by the target is replaced by its inner
 * exception before it reaches the caller.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Reflection;
	using System.Security.Permissions;


	public class HeadersFooters 
	{
		/// <summary>
		/// Target for every reflection call. Clear and all properties dereference it, so it must be
		/// set to a non-null object.
		/// </summary>
		internal object value;

		public HeadersFooters(object value)
		{
			this.value = value;
		}

		/// <summary>VSTO object for the HeadersFooters type</summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return value;
			}
		}

		public void Clear() 
		{

		try 
		{
		// Passing null as the argument array invokes the target's parameterless Clear.
		this.value.GetType().InvokeMember( "Clear", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, this.value,  null);
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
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
		// Parent is returned unwrapped as a plain object, unlike Application, so callers must cast
		// or wrap it themselves.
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

		public HeaderFooter DateAndTime 
		{
		get 
		{

		try 
		{
		object obj1 =  this.value.GetType().InvokeMember( "DateAndTime", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null);
		if (obj1 != null) 
		return new HeaderFooter(obj1);
		return null;
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		}

		public HeaderFooter SlideNumber 
		{
		get 
		{

		try 
		{
		object obj1 =  this.value.GetType().InvokeMember( "SlideNumber", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null);
		if (obj1 != null) 
		return new HeaderFooter(obj1);
		return null;
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		}

		public HeaderFooter Header 
		{
		get 
		{

		try 
		{
		object obj1 =  this.value.GetType().InvokeMember( "Header", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null);
		if (obj1 != null) 
		return new HeaderFooter(obj1);
		return null;
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		}

		public HeaderFooter Footer 
		{
		get 
		{

		try 
		{
		object obj1 =  this.value.GetType().InvokeMember( "Footer", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null);
		if (obj1 != null) 
		return new HeaderFooter(obj1);
		return null;
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		}

		public Microsoft.Office.Core.MsoTriState DisplayOnTitleSlide 
		{
		get 
		{

		try 
		{
		// The target's result is unboxed to int before the enum conversion, so it must come back
		// as a boxed integer; a null or non-integer result fails the cast.
		return (Microsoft.Office.Core.MsoTriState)((int)this.value.GetType().InvokeMember( "DisplayOnTitleSlide", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null));
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		set 
		{

		try 
		{
		// The setter passes the MsoTriState boxed as the enum itself, not converted to int as the
		// getter's result is.
		this.value.GetType().InvokeMember( "DisplayOnTitleSlide", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null, this.value, new object[] {value});
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		}
		}
}
