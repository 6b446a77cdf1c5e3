/*
 * Forwards sound-effect operations and properties by name to a wrapped late-bound object through
 * reflection on its runtime type. ImportFromFile and Play are invoked as methods, while
 * Application, Parent, Name and Type go through property get and set calls. No state is kept
 * beyond the wrapped reference, so each call reads or writes the target directly. Errors raised
 * inside the target reach the caller as the inner exception of the reflection wrapper.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;


	public class SoundEffect 
	{
		internal object value;

		public SoundEffect(object value)
		{
			this.value = value;
		}

		/// <summary>VSTO object for the SoundEffect type</summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return value;
			}
		}

		public void ImportFromFile([In, MarshalAs(UnmanagedType.Struct)] string FileName) 
		{
		// The file name is forwarded as given in a one-element array. Null or empty paths are not
		// checked here, so the target decides how to handle them.
		object[] paramArray1 = new object[] {FileName};

		try 
		{
		this.value.GetType().InvokeMember( "ImportFromFile", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, this.value,  paramArray1);
		}
		catch (TargetInvocationException Ex)
		{
		throw Ex.InnerException;
		}
		}

		public void Play() 
		{

		try 
		{
		// A null argument array selects the target's parameterless Play member.
		this.value.GetType().InvokeMember( "Play", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, this.value,  null);
		}
		catch (TargetInvocationException Ex)
		{
		throw Ex.InnerException;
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

		public string Name 
		{
		get 
		{

		try 
		{
		object obj1 =  this.value.GetType().InvokeMember( "Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null);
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
		this.value.GetType().InvokeMember( "Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null, this.value, new object[] {value});
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		}

		public PpSoundEffectType Type 
		{
		get 
		{

		try 
		{
		return (PpSoundEffectType)((int)this.value.GetType().InvokeMember( "Type", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null));
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		set 
		{

		try 
		{
		// Unlike the Name setter, this setter converts the enum to int before sending it, matching
		// the integer the getter unboxes.
		this.value.GetType().InvokeMember( "Type", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null, this.value, new object[] {((int)value)});
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		}
		}
}
