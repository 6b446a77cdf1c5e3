/*
 * Wraps an untyped automation object for an embedded control and forwards each member to it by
 * name with reflection's InvokeMember. The five action methods pass no arguments. The size and
 * position properties read and write floats. Name and AltHTML read and write strings, and
 * Automation hands back the target's result unwrapped. Every call unwraps
 * TargetInvocationException so callers see the target's own exception. No state is kept besides
 * the wrapped object, so members may be called in any order.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class OLEControl 
	{
		/// <summary>
		/// The object every member dispatches to; it is set once in the constructor with no null
		/// check, so a null wrapper fails on its first use.
		/// </summary>
		internal object value;
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {get {return value;}}
		public OLEControl(object value) {this.value=value;}
		/// <summary>
		/// The five action methods differ only in the member-name string, and a misspelled name is
		/// detected only at run time, when InvokeMember cannot resolve it.
		/// </summary>
		public void Select()
		{
			try {value.GetType().InvokeMember("Select", global::System.Reflection.BindingFlags.InvokeMethod, /*Binder*/null, value, /*ObjParam*/null);}
			catch(global::System.Reflection.TargetInvocationException ex) {
				// Rethrows the target's exception in place of the reflection wrapper so callers
				// can catch it by its own type.
				throw ex.InnerException;
			}
		}
		public void Copy()
		{
			try {value.GetType().InvokeMember("Copy", global::System.Reflection.BindingFlags.InvokeMethod, /*Binder*/null, value, /*ObjParam*/null);}
			catch(global::System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		public void Cut()
		{
			try {value.GetType().InvokeMember("Cut", global::System.Reflection.BindingFlags.InvokeMethod, /*Binder*/null, value, /*ObjParam*/null);}
			catch(global::System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		public void Delete()
		{
			try {value.GetType().InvokeMember("Delete", global::System.Reflection.BindingFlags.InvokeMethod, /*Binder*/null, value, /*ObjParam*/null);}
			catch(global::System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		public void Activate()
		{
			try {value.GetType().InvokeMember("Activate", global::System.Reflection.BindingFlags.InvokeMethod, /*Binder*/null, value, /*ObjParam*/null);}
			catch(global::System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		public float Left
		{
			get
			{
				// The unboxing cast requires a boxed float; a boxed double or int throws
				// InvalidCastException rather than being converted, and a null result throws
				// NullReferenceException.
				try {return (float)value.GetType().InvokeMember("Left", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

			set
			{
				// this.value names the wrapped object because value here is the new float, which
				// is boxed into a one-element argument array for SetProperty.
				try { this.value.GetType().InvokeMember("Left", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public float Top
		{
			get
			{
				try {return (float)value.GetType().InvokeMember("Top", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

			set
			{
				try { this.value.GetType().InvokeMember("Top", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public float Height
		{
			get
			{
				try {return (float)value.GetType().InvokeMember("Height", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

			set
			{
				try { this.value.GetType().InvokeMember("Height", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public float Width
		{
			get
			{
				// Same unboxing rule as Left: only a boxed float is accepted.
				try {return (float)value.GetType().InvokeMember("Width", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

			set
			{
				try { this.value.GetType().InvokeMember("Width", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public string Name
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("Name", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				// Null comes back as null; a non-string result throws InvalidCastException.
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}

			set
			{
				// The new name is passed unchanged, so a null string reaches the target as a null
				// argument.
				try { this.value.GetType().InvokeMember("Name", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public object Automation
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("Automation", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				// The target's result is returned as is, with no wrapper; callers use it through
				// late binding.
				return _returnValue == null ? null : _returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}
		}

		public string AltHTML
		{
			get
			{
				try {
				object _returnValue =value.GetType().InvokeMember("AltHTML", global::System.Reflection.BindingFlags.GetProperty, /*Binder*/null, value, /*ObjParam*/null);
				// Read the same way as Name: null passes through and any other non-string result
				// fails the cast.
				return _returnValue == null ? null : (string)_returnValue;
			}
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}			}

			set
			{
				// Passes the string as the single SetProperty argument without checking it.
				try { this.value.GetType().InvokeMember("AltHTML", global::System.Reflection.BindingFlags.SetProperty, /*Binder*/null, this.value, new object[]{value}); }
				catch(global::System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
	}
}
