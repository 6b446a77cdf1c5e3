/*
 * Wraps a style collection held only as object: Add, the properties and the indexer forward by
 * name through Type.InvokeMember, and the enumerator wraps the target's own enumerator in
 * StyleEnumerator. Object results become new Style or Application wrappers, Parent comes back raw,
 * and inside the try blocks a TargetInvocationException is rethrown as its inner exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using diag = System.Diagnostics;
using opt = System.Runtime.InteropServices.OptionalAttribute;
using reflection = System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class Styles : IEnumerable<Style> {
		internal object value;
		public IEnumerator<Style> GetEnumerator() { return new StyleEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator", reflection.BindingFlags.InvokeMethod, null, value, null)); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public Styles(object value) { this.value = value; }
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
		public Style Add([In][MarshalAs(UnmanagedType.Struct)] string Name, [In, Optional][MarshalAs(UnmanagedType.Struct)] object Type) {
			// Name goes as a plain string; an omitted Type is forwarded in second position as
			// whatever the compiler supplied for the Optional parameter.
			var arguments = new object[] { Name, Type };
			try {
				var value = this.value.GetType().InvokeMember("Add", reflection.BindingFlags.InvokeMethod, null, this.value, arguments);
				// Only a non-null result is wrapped; null passes back to the caller as null.
				if (value != null) return new Style(value);
				else return null;
			}
			catch (reflection.TargetInvocationException x) { throw x.InnerException; }
		}
		public Application Application {
			get {
				try {
					var value2 = value.GetType().InvokeMember("Application", reflection.BindingFlags.GetProperty, null, value, null);
					// Wrapped afresh on each read, so results are separate Application instances.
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
		public Style this[int i] {
			get {
				// No null check before wrapping, so a null Item result still produces a Style
				// wrapper.
				try { return new Style(value.GetType().InvokeMember("Item", reflection.BindingFlags.InvokeMethod, null, value, new object[] { i })); }
				catch (reflection.TargetInvocationException x) { throw x.InnerException; }
			}
		}
	}
}
