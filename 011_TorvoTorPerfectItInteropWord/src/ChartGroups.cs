using System;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 1591

namespace TorvoTor.PerfectIt.Interop.Word {

	/// <summary>
	/// Wrapper around an instance of <c>ChartGroups</c>
	/// </summary>
	public class ChartGroups : IEnumerable<ChartGroup> {

		/// <summary>
		/// Late-bound chart-group collection, which offers no _Default wrapper, so items are
		/// reached by index or by enumeration.
		/// </summary>
		internal Object value;

		/// <summary>
		/// Returns an enumerator that iterates through the collection
		/// </summary>
		/// <returns>An enumerator that can be used to iterate through the collection.</returns>
		public IEnumerator<ChartGroup> GetEnumerator() {
			// This call is not wrapped in try, so failures reach the caller as
			// TargetInvocationException.
			return new ChartGroupEnumerator((System.Collections.IEnumerator)(this.value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null)));
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		public ChartGroups(object value) {
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public Object VSTOObject => value;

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
					// The count is read live from the chart and must come back as a boxed int.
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
		/// The result is always wrapped, so a null from the call becomes a ChartGroup holding null,
		/// which fails on its first member access.
		/// </summary>
		public ChartGroup this[int i] {
			get {
				try {
					// The index is passed through unchanged; its valid range is decided by the
					// object being wrapped.
					return new ChartGroup(this.value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
				} catch (System.Reflection.TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	}
}
