/*
 * Wraps a field collection held only as object, forwarding each call by name with
 * Type.InvokeMember and rethrowing a TargetInvocationException's inner exception from the try
 * blocks. Add unwraps the Range argument and wraps a non-null result in Field; the indexer and
 * enumerator wrap Item results and the target's own enumerator. Methods with no parameters pass a
 * null argument array, and Update hands back the target's int as is.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using diag = System.Diagnostics;
using opt = System.Runtime.InteropServices.OptionalAttribute;
using reflection = System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class Fields : IEnumerable<Field> {
		internal object value;
		/// <summary>
		/// Not inside a try block, unlike the other members.
		/// </summary>
		public IEnumerator<Field> GetEnumerator() { return new FieldEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator", reflection.BindingFlags.InvokeMethod, null, value, null)); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public Fields(object value) { this.value = value; }
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
		public void ToggleShowCodes() {
			try { value.GetType().InvokeMember("ToggleShowCodes", reflection.BindingFlags.InvokeMethod, null, value, null); }
			catch (reflection.TargetInvocationException x) { throw x.InnerException; }
		}

		public int Update() {
			// The target's return is unboxed with a direct int cast and returned unchanged; its
			// meaning is not interpreted here.
			try { return (int)value.GetType().InvokeMember("Update", reflection.BindingFlags.InvokeMethod, null, value, null); }
			catch (reflection.TargetInvocationException x) { throw x.InnerException; }
		}
		public void Unlink() {
			try { value.GetType().InvokeMember("Unlink", reflection.BindingFlags.InvokeMethod, null, value, null); }
			catch (reflection.TargetInvocationException x) { throw x.InnerException; }
		}
		public void UpdateSource() {
			try { value.GetType().InvokeMember("UpdateSource", reflection.BindingFlags.InvokeMethod, null, value, null); }
			catch (reflection.TargetInvocationException x) { throw x.InnerException; }
		}
		/// <summary>
		/// Called from C#, omitted Optional object parameters arrive as Type.Missing and are
		/// forwarded as such.
		/// </summary>
		public Field Add([In][MarshalAs(UnmanagedType.Struct)] Range Range, [In, Optional][MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional][MarshalAs(UnmanagedType.Struct)] object Text, [In, Optional][MarshalAs(UnmanagedType.Struct)] object PreserveFormatting) {
			// Array order is the positional order the target receives: Range, Type, Text,
			// PreserveFormatting; reading Range.value before the try makes a null Range throw
			// NullReferenceException here.
			var arguments = new object[] { Range.value, Type, Text, PreserveFormatting };
			try {
				var value = this.value.GetType().InvokeMember("Add", reflection.BindingFlags.InvokeMethod, null, this.value, arguments);
				// A null result is returned as null rather than wrapped.
				if (value != null) return new Field(value);
				else return null;
			}
			catch (reflection.TargetInvocationException x) { throw x.InnerException; }
		}
		public Application Application {
			get {
				try {
					var value2 = value.GetType().InvokeMember("Application", reflection.BindingFlags.GetProperty, null, value, null);
					if (value2 != null) return new Application(value2);
					else return null;
				}
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public int Creator {
			get {
				try { return (int)value.GetType().InvokeMember("Creator", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public object Parent {
			get {
				try {
					var value2 = value.GetType().InvokeMember("Parent", reflection.BindingFlags.GetProperty, null, value, null);
					if (value2 != null) return value2;
					else return null;
				}
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public int Count {
			get {
				try { return (int)value.GetType().InvokeMember("Count", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		/// <summary>
		/// Locked is an int, not a bool; the number is passed both ways without translation.
		/// </summary>
		public int Locked {
			get {
				try { return (int)value.GetType().InvokeMember("Locked", reflection.BindingFlags.GetProperty, null, value, null); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
			set {
				// this.value names the wrapped object because value here is the assigned int.
				try { this.value.GetType().InvokeMember("Locked", reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
		public Field this[int i] {
			get {
				// Item results are wrapped even when null, unlike Add.
				try { return new Field(value.GetType().InvokeMember("Item", reflection.BindingFlags.InvokeMethod, null, value, new object[] { i })); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
	}
}
