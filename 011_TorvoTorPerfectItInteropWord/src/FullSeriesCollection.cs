using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word {
	/// <summary>
	/// Wraps a chart's full series collection; unlike the document-level collections, Application
	/// is returned as a raw object here, not wrapped.
	/// </summary>
	public class FullSeriesCollection : IEnumerable<Series> {
		internal object value;

		/// <summary>
		/// Unstable API - this may be removed when the API layer is sufficiently complete
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject {
			get { return value; }
		}

		public IEnumerator<Series> GetEnumerator() {
			// Enumerates through SeriesEnumerator, which wraps each element as a Series when read.
			return new SeriesEnumerator((IEnumerator) value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		/// <summary>
		/// Calls the default member by name; Index is passed as an object, so a number or a series
		/// name can both be forwarded unchanged.
		/// </summary>
		public Series _Default([In, MarshalAs(UnmanagedType.Struct)] object Index) {
			object[] paramArray = new object[] { Index };
			try {
				object retval = value.GetType().InvokeMember("_Default", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
				// A null result from the processor becomes null instead of an empty Series
				// wrapper.
				if(retval != null) {
					return new Series(retval);
				}
				return null;
			} catch(TargetInvocationException e) {
				// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
				throw e.InnerException;
			}
		}

		public Series this[int i] {
			get {
				try {
					// The indexer wraps the result even when it is null, unlike _Default.
					return new Series(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}

		public FullSeriesCollection(object value) {
			this.value = value;
		}

		public object Parent {
			get {
				try {
					object retVal = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if(retVal != null) {
						return (retVal);
					}
					return null;
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}

		public int Count {
			get {
				try {
					return ((int) (this.value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}

		public object Application {
			get {
				try {
					// The result is returned unwrapped, so callers must cast it themselves or
					// re-wrap it.
					object retVal = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if(retVal != null) {
						return (retVal);
					}
					return null;
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}

		public int Creator {
			get {
				try {
					return ((int) (this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}
	}
}
