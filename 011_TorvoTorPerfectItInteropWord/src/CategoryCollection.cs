using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word {
	/// <summary>
	/// Wraps a chart's category collection; Application here is a raw object, not the library's
	/// Application type.
	/// </summary>
	public class CategoryCollection : IEnumerable<ChartCategory> {
		internal object value;

		/// <summary>
		/// Unstable API - this may be removed when the API layer is sufficiently complete
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject {
			get { return value; }
		}

		public IEnumerator<ChartCategory> GetEnumerator() {
			// Each category is wrapped as a ChartCategory when read, and a null element stays
			// null.
			return new ChartCategoryEnumerator((IEnumerator) value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		/// <summary>
		/// Index is an object, so a number or a name is passed to the default member unchanged.
		/// </summary>
		public ChartCategory _Default([In, MarshalAs(UnmanagedType.Struct)] object Index) {
			object[] paramArray = new object[] { Index };
			try {
				object retval = value.GetType().InvokeMember("_Default", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
				// A null result gives null, whereas the indexer below wraps even a null result.
				if(retval != null) {
					return new ChartCategory(retval);
				}
				return null;
			} catch(TargetInvocationException e) {
				// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
				throw e.InnerException;
			}
		}

		public ChartCategory this[int i] {
			get {
				try {
					// The index goes to Item without a range check.
					return new ChartCategory(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
				} catch(TargetInvocationException e) {
					// TargetInvocationException will always be generated when using late bound COM calls - unwrap the exception		
					throw e.InnerException;
				}
			}
		}

		public CategoryCollection(object value) {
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
					// The result is returned raw, so callers must cast it or re-wrap it.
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
