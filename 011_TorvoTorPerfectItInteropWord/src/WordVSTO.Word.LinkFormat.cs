/*
 * Wraps an untyped automation object that represents a link and forwards every call to it by name
 * through reflection's InvokeMember. Methods use the InvokeMethod flag, property reads use
 * GetProperty and writes use SetProperty, each with a positional argument array. Every member
 * catches TargetInvocationException and rethrows its inner exception. Results are cast to the
 * declared C# type or, for Application, wrapped in another wrapper. The class keeps no state
 * besides the wrapped object, so there is no required call order.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class LinkFormat 
	{
		/// <summary>
		/// The late-bound target of every member, assigned only by the constructor and never
		/// null-checked, so a null here makes each member throw NullReferenceException at
		/// value.GetType().
		/// </summary>
		internal object value;
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {get {return value;}}
		public LinkFormat(object value) {this.value=value;}
		public void BreakLink()
		{
			// A null argument array with InvokeMethod calls the member with no arguments; an
			// exception raised by the target comes back wrapped in TargetInvocationException.
			try {value.GetType().InvokeMember("BreakLink", global::System.Reflection.BindingFlags.InvokeMethod, /*Binder*/null, value, /*ObjParam*/null);}
			catch(global::System.Reflection.TargetInvocationException ex) {
				// Rethrowing the inner exception lets the caller catch the target's own exception
				// type instead of the reflection wrapper; exceptions that InvokeMember raises
				// itself are not caught here and propagate as they are.
				throw ex.InnerException;
			}
		}
		public void Update()
		{
			try {value.GetType().InvokeMember("Update", global::System.Reflection.BindingFlags.InvokeMethod, /*Binder*/null, value, /*ObjParam*/null);}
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
				// A null result stays null; otherwise each read builds a fresh Application
				// wrapper, so two reads give two distinct wrapper instances around whatever the
				// target returned.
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
				// The unboxing cast needs a boxed int: a null result throws NullReferenceException
				// and any other boxed type throws InvalidCastException instead of converting.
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
				// Returned raw with no wrapper, so callers reach its members only by late binding
				// of their own.
				return _returnValue == null ? null : _returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}
		public bool AutoUpdate
		{
			get
			{
				try {return (bool)value.GetType().InvokeMember("AutoUpdate", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

			set
			{
				// Inside a set accessor the name value is the new bool, so this.value is needed to
				// reach the wrapped object; without this. the call would go to the bool itself.
				try { this.value.GetType().InvokeMember("AutoUpdate", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public string SourceName
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("SourceName", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				// Null passes through as null; any non-string result throws InvalidCastException.
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}

		public string SourcePath
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("SourcePath", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}
		public bool Locked
		{
			get
			{
				try {return (bool)value.GetType().InvokeMember("Locked", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

			set
			{
				try { this.value.GetType().InvokeMember("Locked", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public WdLinkType Type
		{
			get
			{
				// Unboxed as int and then converted to WdLinkType with no range check, so a
				// returned 7 comes back as (WdLinkType)7 even if the enum names no such member.
				try {return (WdLinkType)(int)value.GetType().InvokeMember("Type", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public string SourceFullName
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("SourceFullName", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}

			set
			{
				// The string goes into a one-element array exactly as given, null included.
				try { this.value.GetType().InvokeMember("SourceFullName", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public bool SavePictureWithDocument
		{
			get
			{
				try {return (bool)value.GetType().InvokeMember("SavePictureWithDocument", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

			set
			{
				try { this.value.GetType().InvokeMember("SavePictureWithDocument", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
	}
}
