/*
 * Wraps an untyped automation object that reports host-system information and forwards each member
 * to it by name with reflection's InvokeMember. Most members are read-only properties cast to
 * string, int, bool or an enum. Cursor alone also has a setter, and MSInfo and Connect are method
 * calls. Connect packs its one required and two optional parameters into an array by position.
 * Every call unwraps TargetInvocationException so callers see the target's own exception. The
 * wrapper stores only the target object, and its members can be called in any order.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class SystemInfo
	{
		/// <summary>
		/// The object all members dispatch to; the constructor stores it without a null check, so a
		/// null causes NullReferenceException on first use.
		/// </summary>
		internal object value;
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {get {return value;}}
		public SystemInfo(object value) {this.value=value;}
		public void MSInfo()
		{
			// Calls a parameterless member on the target and surfaces any exception it raises.
			try {value.GetType().InvokeMember("MSInfo", global::System.Reflection.BindingFlags.InvokeMethod, /*Binder*/null, value, /*ObjParam*/null);}
			catch(global::System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Path must be given, while Drive and Password may be omitted, in which case the compiler
		/// passes Type.Missing for each.
		/// </summary>
		public void Connect
		(
		[MarshalAs(UnmanagedType.Struct)] string Path,
		[Optional, MarshalAs(UnmanagedType.Struct)] object Drive,
		[Optional, MarshalAs(UnmanagedType.Struct)] object Password
		){
			// The array order Path, Drive, Password must match the target's parameter order,
			// because InvokeMember binds these values by position.
			object[] _ParametersArray = {Path,Drive,Password};
			try {value.GetType().InvokeMember("Connect", global::System.Reflection.BindingFlags.InvokeMethod, /*Binder*/null, value, /*ObjParam*/_ParametersArray);}
			catch(global::System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		public Application Application
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				// Null stays null; otherwise a new Application wrapper is built on every read.
				return _returnValue == null ? null : new Application(_returnValue);
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}
		public int Creator
		{
			get
			{
				// The unboxing cast needs a boxed int: null throws NullReferenceException and
				// other boxed types throw InvalidCastException.
				try {return (int)value.GetType().InvokeMember("Creator", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		public object Parent
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				return _returnValue == null ? null : _returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}
		public string OperatingSystem
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("OperatingSystem", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				// The string properties in this class share one rule: null passes through and any
				// non-string result fails the cast.
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}
		public string ProcessorType
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("ProcessorType", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}
		public string Version
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("Version", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}
		public int FreeDiskSpace
		{
			get
			{
				// Only a boxed int is accepted, so a result of another numeric type throws
				// InvalidCastException instead of being converted.
				try {return (int)value.GetType().InvokeMember("FreeDiskSpace", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		public WdCountry Country
		{
			get
			{
				// Unboxed as int and converted to WdCountry without a range check, so an integer
				// that no enum member names still comes back as that number.
				try {return (WdCountry)(int)value.GetType().InvokeMember("Country", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		public string LanguageDesignation
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("LanguageDesignation", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}
		public int HorizontalResolution
		{
			get
			{
				try {return (int)value.GetType().InvokeMember("HorizontalResolution", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		public int VerticalResolution
		{
			get
			{
				try {return (int)value.GetType().InvokeMember("VerticalResolution", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		public bool MathCoprocessorInstalled
		{
			get
			{
				// The unboxing cast accepts only a boxed bool; a null result throws
				// NullReferenceException.
				try {return (bool)value.GetType().InvokeMember("MathCoprocessorInstalled", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		public string ComputerType
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("ComputerType", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}
		public string MacintoshName
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("MacintoshName", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}
		public bool QuickDrawInstalled
		{
			get
			{
				try {return (bool)value.GetType().InvokeMember("QuickDrawInstalled", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		public WdCursorType Cursor
		{
			get
			{
				// Read the same way as Country: unboxed as int, then converted to the enum without
				// validation.
				try {return (WdCursorType)(int)value.GetType().InvokeMember("Cursor", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

			set
			{
				// The enum is converted to int before boxing, so the argument sent to the target
				// is a boxed Int32, the same type the getter unboxes.
				try { this.value.GetType().InvokeMember("Cursor", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{(int)value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public WdCountry CountryRegion
		{
			get
			{
				// Same conversion as Country, but reads a member with a different name, so the two
				// may return different values.
				try {return (WdCountry)(int)value.GetType().InvokeMember("CountryRegion", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
	}
}
