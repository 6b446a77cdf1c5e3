/*
 * Wraps an untyped automation object for an embedded or linked object's format and forwards every
 * member to it by name with reflection's InvokeMember. Parameterless methods pass a null argument
 * array. DoVerb, ConvertTo and ActivateAs first copy their parameters into an object array whose
 * positions must match the target method's parameter order. Properties are read with GetProperty
 * and written with SetProperty. Each result is cast to the declared type or wrapped, as
 * Application is. Every call rethrows the inner exception of a TargetInvocationException. The
 * wrapper holds only the target object and imposes no call order.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class OLEFormat 
	{
		/// <summary>
		/// The late-bound target shared by all members, set only by the constructor; a null here
		/// makes each member throw NullReferenceException.
		/// </summary>
		internal object value;
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {get {return value;}}
		public OLEFormat(object value) {this.value=value;}
		/// <summary>
		/// Activate, Edit and Open each call a parameterless member on the target and only unwrap
		/// reflection exceptions.
		/// </summary>
		public void Activate()
		{
			try {value.GetType().InvokeMember("Activate", global::System.Reflection.BindingFlags.InvokeMethod, /*Binder*/null, value, /*ObjParam*/null);}
			catch(global::System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		public void Edit()
		{
			try {value.GetType().InvokeMember("Edit", global::System.Reflection.BindingFlags.InvokeMethod, /*Binder*/null, value, /*ObjParam*/null);}
			catch(global::System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		public void Open()
		{
			try {value.GetType().InvokeMember("Open", global::System.Reflection.BindingFlags.InvokeMethod, /*Binder*/null, value, /*ObjParam*/null);}
			catch(global::System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// VerbIndex is optional, so a C# caller may omit it; the compiler then supplies
		/// Type.Missing, which is placed in the array and forwarded unchanged.
		/// </summary>
		public void DoVerb
		(
		[Optional, MarshalAs(UnmanagedType.Struct)] object VerbIndex
		){
			// InvokeMember matches arguments by position only, so the single slot here becomes the
			// target's first parameter.
			object[] _ParametersArray = {VerbIndex};
			try {value.GetType().InvokeMember("DoVerb", global::System.Reflection.BindingFlags.InvokeMethod, /*Binder*/null, value, /*ObjParam*/_ParametersArray);}
			catch(global::System.Reflection.TargetInvocationException ex) {
				// Surfaces the target's own exception rather than TargetInvocationException.
				throw ex.InnerException;
			}
		}

		public void ConvertTo
		(
		[Optional, MarshalAs(UnmanagedType.Struct)] object ClassType,
		[Optional, MarshalAs(UnmanagedType.Struct)] object DisplayAsIcon,
		[Optional, MarshalAs(UnmanagedType.Struct)] object IconFileName,
		[Optional, MarshalAs(UnmanagedType.Struct)] object IconIndex,
		[Optional, MarshalAs(UnmanagedType.Struct)] object IconLabel
		){
			// The order ClassType, DisplayAsIcon, IconFileName, IconIndex, IconLabel fixes which
			// value reaches which target parameter; for example ConvertTo(x) sends x first
			// followed by four Type.Missing values, and reordering the array would hand values to
			// the wrong parameters.
			object[] _ParametersArray = {ClassType,DisplayAsIcon,IconFileName,IconIndex,IconLabel};
			try {value.GetType().InvokeMember("ConvertTo", global::System.Reflection.BindingFlags.InvokeMethod, /*Binder*/null, value, /*ObjParam*/_ParametersArray);}
			catch(global::System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Unlike the other two argument-taking methods, ClassType here is not optional, so every
		/// caller must supply a string.
		/// </summary>
		public void ActivateAs
		(
		[MarshalAs(UnmanagedType.Struct)] string ClassType
		){
			object[] _ParametersArray = {ClassType};
			try {value.GetType().InvokeMember("ActivateAs", global::System.Reflection.BindingFlags.InvokeMethod, /*Binder*/null, value, /*ObjParam*/_ParametersArray);}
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
				// A null result stays null; any other result is wrapped in a new Application
				// object on each read.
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
				// Needs a boxed int: null throws NullReferenceException and other boxed types
				// throw InvalidCastException.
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
				// The raw parent object is returned without a wrapper.
				return _returnValue == null ? null : _returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}
		public string ClassType
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("ClassType", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				// Null passes through; a non-string result fails the cast.
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}

			set
			{
				// this.value is the wrapped object because value here is the new string being
				// written.
				try { this.value.GetType().InvokeMember("ClassType", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public bool DisplayAsIcon
		{
			get
			{
				// The unboxing cast accepts only a boxed bool.
				try {return (bool)value.GetType().InvokeMember("DisplayAsIcon", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

			set
			{
				// The bool is boxed into a one-element array for SetProperty.
				try { this.value.GetType().InvokeMember("DisplayAsIcon", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public string IconName
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("IconName", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}

			set
			{
				try { this.value.GetType().InvokeMember("IconName", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}


		public string IconPath
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("IconPath", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				// This property has a getter only, unlike IconName and IconLabel, so the path can
				// be read but not assigned through the wrapper.
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}

		public int IconIndex
		{
			get
			{
				try {return (int)value.GetType().InvokeMember("IconIndex", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

			set
			{
				// The new int is boxed and passed as the sole argument.
				try { this.value.GetType().InvokeMember("IconIndex", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public string IconLabel
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("IconLabel", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}

			set
			{
				try { this.value.GetType().InvokeMember("IconLabel", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public string Label
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("Label", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}
		public object Object
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("Object", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				// Returned as the raw object, so callers work with it by late binding.
				return _returnValue == null ? null : _returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}
		public string ProgID
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("ProgID", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				// Read like the other strings: null stays null and any other type fails the cast.
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}
		public bool PreserveFormattingOnUpdate
		{
			get
			{
				try {return (bool)value.GetType().InvokeMember("PreserveFormattingOnUpdate", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

			set
			{
				// Writes the bool through SetProperty, with this.value naming the target.
				try { this.value.GetType().InvokeMember("PreserveFormattingOnUpdate", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
	}
}
