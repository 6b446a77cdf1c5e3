/*
 * Exposes a hyperlink collection held in value through late-bound calls: each member invokes the
 * member of the same name on the wrapped object with Type.InvokeMember and converts the result.
 * The two creation methods, _Add and Add, pass their arguments on by position and wrap a non-null
 * result in Hyperlink, returning null otherwise. The indexer and the enumerator wrap items one at
 * a time as they are asked for, so no copy of the collection is kept here.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Collections;
	using System.Collections.Generic;

	public class Hyperlinks : IEnumerable<Hyperlink> {
		internal object value;

		public IEnumerator<Hyperlink> GetEnumerator() {
			// The target's own enumerator is fetched by name and adapted by HyperlinkEnumerator;
			// exceptions from this call are not unwrapped the way the other members unwrap them.
			IEnumerator valueEnumerator = (IEnumerator)value.GetType().InvokeMember(
				"GetEnumerator",
				BindingFlags.InvokeMethod,
				null,
				value,
				null);
			return new HyperlinkEnumerator(valueEnumerator);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public Hyperlinks(object value) {
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {
			get {
				return value;
			}
		}

		public Hyperlink _Add([In][MarshalAs(UnmanagedType.Struct)] object Anchor, [In, Optional][MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional][MarshalAs(UnmanagedType.Struct)] object SubAddress) {
			// InvokeMember binds by position, so this array must keep the target's _Add order:
			// Anchor, Address, SubAddress.
			object[] paramArray = new object[]{Anchor, Address, SubAddress};
			try {
				object returnItem = value.GetType().InvokeMember(
					"_Add",
					BindingFlags.InvokeMethod,
					null,
					value,
					paramArray);
				if (returnItem != null) {
					return new Hyperlink(returnItem);
				}
				return null;
			} catch (TargetInvocationException ex) {
				// The inner exception is rethrown so callers see the target's error rather than
				// the reflection wrapper.
				throw ex.InnerException;
			}
		}

		public Hyperlink Add([In][MarshalAs(UnmanagedType.Struct)] object Anchor, [In, Optional][MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional][MarshalAs(UnmanagedType.Struct)] object SubAddress, [In, Optional][MarshalAs(UnmanagedType.Struct)] object ScreenTip, [In, Optional][MarshalAs(UnmanagedType.Struct)] object TextToDisplay, [In, Optional][MarshalAs(UnmanagedType.Struct)] object Target) {
			// The six arguments go out in this fixed order; swapping two entries would hand each
			// value to the other parameter's slot on the target.
			object[] paramArray = new object[]{Anchor, Address, SubAddress, ScreenTip, TextToDisplay, Target};
			try {
				object returnItem = value.GetType().InvokeMember(
					"Add",
					BindingFlags.InvokeMethod,
					null,
					value,
					paramArray);
				// A null result stays null here instead of becoming a Hyperlink around null.
				if (returnItem != null) {
					return new Hyperlink(returnItem);
				}
				return null;
			} catch (TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}

		public Application Application {
			get {
				try {
					object returnItem = value.GetType().InvokeMember(
						"Application",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (returnItem != null) {
						return new Application(returnItem);
					}
					return null;
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public Int32 Creator {
			get {
				try {
					return (Int32)value.GetType().InvokeMember(
						"Creator",
						BindingFlags.GetProperty,
						null,
						value,
						null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public Object Parent {
			get {
				try {
					// Parent is handed back as the raw object with no wrapper class; both branches
					// below return the same value.
					object returnItem = value.GetType().InvokeMember(
						"Parent",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (returnItem != null) {
						return returnItem;
					}
					return null;
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public Int32 Count {
			get {
				try {
					return (Int32)value.GetType().InvokeMember(
						"Count",
						BindingFlags.GetProperty,
						null,
						value,
						null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public Hyperlink this[Int32 i] {
			get {
				try {
					// Unlike Add, the indexer wraps the result with no null check, so a null item
					// still yields a Hyperlink instance.
					return new Hyperlink(value.GetType().InvokeMember(
						"Item",
						BindingFlags.InvokeMethod,
						null,
						value,
						new object[]{i}));
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

	}
}
