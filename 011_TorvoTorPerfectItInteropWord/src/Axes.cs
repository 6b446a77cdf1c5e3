using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace TorvoTor.PerfectIt.Interop.Word {

	/// <summary>
	/// Wrapper around an instance of <c>Axes</c>
	/// </summary>
	public class Axes : IEnumerable<Axis> {

		/// <summary>
		/// Late-bound axis collection, with no indexer; single axes are reached through _Default.
		/// </summary>
		internal Object value;

		/// <summary>
		/// Returns an enumerator that iterates through the collection
		/// </summary>
		/// <returns>An enumerator that can be used to iterate through the collection.</returns>
		public IEnumerator<Axis> GetEnumerator() {
			// Errors from fetching the enumerator are not unwrapped here, unlike every other
			// member.
			return new AxisEnumerator((System.Collections.IEnumerator)(this.value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null)));
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		public Axes(object value) {
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public Object VSTOObject => value;

		/// <summary>
		/// Wrapper for the <c>_Default</c> member.
		/// </summary>
		/// <param name="Type"><c>_Default</c> Parameter Type</param>
		/// <param name="AxisGroup"><c>_Default</c> Parameter AxisGroup</param>
		/// <returns>Result of the <c>_Default</c> operation</returns>
		public Axis _Default([In][MarshalAs(UnmanagedType.Struct)] XlAxisType Type, [In][MarshalAs(UnmanagedType.Struct)] XlAxisGroup AxisGroup) {
			// Both enums are sent as their underlying ints, in the order type then group, which is
			// the order the late-bound call receives them.
			Object[] paramsArray = new Object[] {
				(int)Type,
				(int)AxisGroup
			};
			try {
				// A null result, for example when no axis matches the type and group, gives null.
				// Failures rethrow the inner error.
				Object result = this.value.GetType().InvokeMember("_Default", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
				if (result != null) {
					return new Axis(result);
				}
				return null;
			} catch (System.Reflection.TargetInvocationException e) {
				throw e.InnerException;
			}
		}


		/// <summary>
		/// Property accessor for <c>Count</c>.
		/// </summary>
		/// <returns>Property result.</returns>
		public int Count {
			get {
				try {
					// Unboxed as int; any other result type throws InvalidCastException, which is
					// not unwrapped.
					return (int)(this.value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				} catch (System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Property accessor for <c>Application</c>.
		/// </summary>
		/// <returns>Property result.</returns>
		public Object Application {
			get {
				try {
					Object result = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (result != null) {
						return result;
					}
					return null;
				} catch (System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Property accessor for <c>Creator</c>.
		/// </summary>
		/// <returns>Property result.</returns>
		public int Creator {
			get {
				try {
					return (int)(this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				} catch (System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}

		/// <summary>
		/// Property accessor for <c>Parent</c>.
		/// </summary>
		/// <returns>Property result.</returns>
		public Object Parent {
			get {
				try {
					Object result = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (result != null) {
						return result;
					}
					return null;
				} catch (System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	}
}
