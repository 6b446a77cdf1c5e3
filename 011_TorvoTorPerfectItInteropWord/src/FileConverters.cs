/*
 * Wraps an object kept in value and forwards each member by name through Type.InvokeMember, so no
 * compile-time type for that object is needed. Object results are wrapped again in Application or
 * FileConverter. Creator, Count and ConvertMacWordChevrons come back as numbers cast to their C#
 * types. When a property or the indexer fails inside the target, the target's own exception is
 * rethrown instead of the reflection wrapper.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Collections;
	using System.Collections.Generic;

	public class FileConverters : IEnumerable<FileConverter> {
		internal object value;

		public IEnumerator<FileConverter> GetEnumerator() {
			// Enumeration calls the target's own GetEnumerator and adapts its untyped items
			// through FileConverterEnumerator; unlike the properties, a failure here is not
			// unwrapped from TargetInvocationException.
			IEnumerator valueEnumerator = (IEnumerator)value.GetType().InvokeMember(
				"GetEnumerator",
				BindingFlags.InvokeMethod,
				null,
				value,
				null);
			return new FileConverterEnumerator(valueEnumerator);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public FileConverters(object value) {
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {
			get {
				return value;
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
					// Rethrowing the inner exception lets callers catch the target's error type
					// directly rather than TargetInvocationException.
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

		public WdChevronConvertRule ConvertMacWordChevrons {
			get {
				try {
					// The result is unboxed as int and then cast, so the enum holds whatever
					// number the target reports, even one with no named member.
					return (WdChevronConvertRule)(int) value.GetType().InvokeMember(
						"ConvertMacWordChevrons",
						BindingFlags.GetProperty,
						null,
						value,
						null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					// Inside the setter, value is the incoming enum and this.value is the wrapped
					// object; the enum goes out as a plain int.
					this.value.GetType().InvokeMember(
						"ConvertMacWordChevrons",
						BindingFlags.SetProperty,
						null,
						this.value,
						new object[]{(int)value});
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public FileConverter this[Int32 i] {
			get {
				try {
					// Item is invoked as a method with the index. The result is wrapped without a
					// null check, so a null from the target yields a FileConverter around null.
					return new FileConverter(value.GetType().InvokeMember(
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
