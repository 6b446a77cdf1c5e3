/*
 * Wraps a late-bound sound-format object and forwards Play, Import, Export and two read-only
 * properties by name through reflection on its runtime type. Import and Export each send the file
 * name as the single argument. Export turns the target's integer result into a PpSoundFormatType.
 * Exceptions thrown inside the target are rethrown as the inner exception.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;


	public class SoundFormat 
	{
		internal object value;

		public SoundFormat(object value)
		{
			this.value = value;
		}

		/// <summary>VSTO object for the SoundFormat type</summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return value;
			}
		}

		public void Play() 
		{

		try 
		{
		this.value.GetType().InvokeMember( "Play", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, this.value,  null);
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}

		public void Import([In, MarshalAs(UnmanagedType.Struct)] string FileName) 
		{
		object[] paramArray1 = new object[] {FileName};

		try 
		{
		this.value.GetType().InvokeMember( "Import", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, this.value,  paramArray1);
		}
		catch (TargetInvocationException Ex)
		{
		throw Ex.InnerException;
		}
		}

		public PpSoundFormatType Export([In, MarshalAs(UnmanagedType.Struct)] string FileName) 
		{
		object[] paramArray1 = new object[] {FileName};

		try 
		{
		object obj1 =  this.value.GetType().InvokeMember("Export", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, this.value,  paramArray1);
		// A non-null result is unboxed to int and converted. A null result yields
		// default(PpSoundFormatType), the enum's zero value, instead of the cast failure the Type
		// getter would give.
		if (obj1 != null) 
		return (PpSoundFormatType)((int)obj1);
		return default(PpSoundFormatType);
		}
		catch (TargetInvocationException Ex)
		{
		throw Ex.InnerException;
		}
		}

		public PpSoundFormatType Type
		{
		get 
		{

		try 
		{
		return (PpSoundFormatType)((int)this.value.GetType().InvokeMember( "Type", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null));
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		}

		public string SourceFullName 
		{
		get 
		{

		try 
		{
		// SourceFullName is read-only here. A null result stays null, and any non-null result must
		// be a string for the cast to succeed.
		object obj1 =  this.value.GetType().InvokeMember( "SourceFullName", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, this.value,  null);
		if (obj1 != null) 
		return (string)obj1;
		return null;
		}
		catch (TargetInvocationException Ex)

		{
		throw Ex.InnerException; }
		}
		}

		}
}
