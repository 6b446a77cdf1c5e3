using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace TorvoTor.PerfectIt.Interop.Word {

	/// <summary>
	/// Wrapper around an instance of <c>Points</c>
	/// </summary>
	public class Points : IEnumerable<Point> {

		/// <summary>
		/// Late-bound point collection. Like the other wrappers, it has no null or type check at
		/// construction.
		/// </summary>
		internal Object value;

		/// <summary>
		/// Returns an enumerator that iterates through the collection
		/// </summary>
		/// <returns>An enumerator that can be used to iterate through the collection.</returns>
		public IEnumerator<Point> GetEnumerator() {
			// Not inside a try block, so errors from fetching the enumerator stay wrapped in
			// TargetInvocationException.
			return new PointEnumerator((System.Collections.IEnumerator)(this.value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null)));
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		public Points(object value) {
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public Object VSTOObject => value;

		/// <summary>
		/// Wrapper for the <c>_Default</c> member.
		/// </summary>
		/// <param name="Index"><c>_Default</c> Parameter Index</param>
		/// <returns>Result of the <c>_Default</c> operation</returns>
		public Point _Default([In][MarshalAs(UnmanagedType.Struct)] int Index) {
			// Index is boxed as an int here, unlike the object-typed Index in DataLabels._Default.
			Object[] paramsArray = new Object[] {
				Index
			};
			try {
				// A null result gives null; failures rethrow the inner error.
				Object result = this.value.GetType().InvokeMember("_Default", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
				if (result != null) {
					return new Point(result);
				}
				return null;
			} catch (System.Reflection.TargetInvocationException e) {
				throw e.InnerException;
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

		/// <summary>
		/// Property accessor for <c>Count</c>.
		/// </summary>
		/// <returns>Property result.</returns>
		public int Count {
			get {
				try {
					// The count is unboxed as int; a result of any other type throws
					// InvalidCastException, which is not unwrapped.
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
		/// Unlike _Default, this always wraps the result, even when it is null.
		/// </summary>
		public Point this[int i] {
			get {
				try {
					// Item is invoked as a method with the index passed through unchanged.
					return new Point(this.value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
				} catch (System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	}
}
