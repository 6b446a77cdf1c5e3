/*
 * Gives typed C# access to a collection object held only as object: each member looks up the
 * same-named member on the object's runtime type through Type.InvokeMember and casts or wraps what
 * comes back. Object results become new AutoTextEntry or Application wrappers, and a Range
 * argument is unwrapped through its internal value field before the call. Inside the try blocks a
 * TargetInvocationException is rethrown as its inner exception, so callers see the error the
 * target raised instead of the reflection wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using diag = System.Diagnostics;
using opt = System.Runtime.InteropServices.OptionalAttribute;
using reflection = System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class AutoTextEntries : IEnumerable<AutoTextEntry> {
		/// <summary>
		/// Kept as object so every member is bound by name at run time; internal, like the Range
		/// field read below, so code in the same assembly can unwrap it.
		/// </summary>
		internal object value;
		/// <summary>
		/// No try block here, so a failure inside the target's GetEnumerator reaches the caller
		/// still wrapped in TargetInvocationException.
		/// </summary>
		public IEnumerator<AutoTextEntry> GetEnumerator() { return new AutoTextEntryEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator", reflection.BindingFlags.InvokeMethod, null, value, null)); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public AutoTextEntries(object value) { this.value = value; }
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
		public AutoTextEntry Add([In][MarshalAs(UnmanagedType.Struct)] string Name, [In][MarshalAs(UnmanagedType.Struct)] Range Range) {
			// Range.value is read before the try, so a null Range throws NullReferenceException
			// here instead of reaching the target.
			var arguments = new object[] { Name, Range.value };
			try {
				var value = this.value.GetType().InvokeMember("Add", reflection.BindingFlags.InvokeMethod, null, this.value, arguments);
				if (value != null) return new AutoTextEntry(value);
				else return null;
			}
			catch (reflection.TargetInvocationException x) { throw x.InnerException; }
		}
		public AutoTextEntry AppendToSpike([In][MarshalAs(UnmanagedType.Struct)] Range Range) {
			var arguments = new object[] { Range.value };
			try {
				var value = this.value.GetType().InvokeMember("AppendToSpike", reflection.BindingFlags.InvokeMethod, null, this.value, arguments);
				if (value != null) return new AutoTextEntry(value);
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
		public AutoTextEntry this[int i] {
			get {
				// Unlike Add, the result is wrapped without a null check, so a null from Item
				// yields a wrapper whose later member calls throw NullReferenceException at
				// value.GetType().
				try { return new AutoTextEntry(value.GetType().InvokeMember("Item", reflection.BindingFlags.InvokeMethod, null, value, new object[] { i })); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
	}
}
