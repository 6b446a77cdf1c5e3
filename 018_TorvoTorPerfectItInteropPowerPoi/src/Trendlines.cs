/*
 * Wraps a late-bound trendline collection and forwards each member by name to the stored object
 * through Type.InvokeMember. Add, Item and _Default return new Trendline wrappers around the
 * target's result, or null. Count, Creator and Parent pass values through without wrapping. An
 * exception the target raises is rethrown in place of the TargetInvocationException around it.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    
    
	public class Trendlines {
		
		/// <summary>
		/// This is the only state. Each call reads the target afresh, so nothing here tracks the
		/// number of trendlines between calls.
		/// </summary>
		internal object value;


		/// <summary>
		/// Accepts any object, including null. A null only fails on first member use, at
		/// this.value.GetType().
		/// </summary>
		public Trendlines(object value)
		{
			this.value = value;
		}

        /// <summary>
        /// Exposes the same reference that all calls in this class act on.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {
			get {
				return this.value;
			}
		}
		
		/// <summary>
		/// Only Type is required. The eight optional object arguments are forwarded exactly as the
		/// caller passed them, in the fixed order Order, Period, Forward, Backward, Intercept,
		/// DisplayEquation, DisplayRSquared, Name. The array indices must therefore match the
		/// target's parameter positions.
		/// </summary>
		public Trendline Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] PowerPoint.XlTrendlineType Type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Order, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Period, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Forward, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Backward, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Intercept, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object DisplayEquation, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object DisplayRSquared, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Name) {
			object[] aParams = new object[9];
			// Type is converted to int before boxing, so the target receives a plain integer.
			aParams[0] = (int)Type;
			aParams[1] = Order;
			aParams[2] = Period;
			aParams[3] = Forward;
			aParams[4] = Backward;
			aParams[5] = Intercept;
			aParams[6] = DisplayEquation;
			aParams[7] = DisplayRSquared;
			aParams[8] = Name;
			try {
                object returnItem = this.value.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, this.value, aParams);
                // The new trendline comes back wrapped. A null from the target gives null rather
                // than an empty wrapper.
                if (returnItem != null) { return new Trendline(returnItem); } else { return null; }
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
		}
		
		/// <summary>
		/// Index is passed through unchanged. Whether it is a number or a name, and what happens
		/// when it is out of range, is decided by the target.
		/// </summary>
		public Trendline Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index) {
			object[] aParams = new object[1];
			aParams[0] = Index;
			try {
                object returnItem = this.value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, this.value, aParams);
                if (returnItem != null) { return new Trendline(returnItem); } else { return null; }
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
		}
		
		/// <summary>
		/// Has the same shape as Item on this side: Index is passed unchanged and the result is
		/// wrapped. The two differ only in the target member name they call.
		/// </summary>
		public Trendline _Default([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index) {
			object[] aParams = new object[1];
			aParams[0] = Index;
			try {
                // Each call builds a new Trendline, so repeated lookups of the same index give
                // distinct wrapper instances.
                object returnItem = this.value.GetType().InvokeMember("_Default", System.Reflection.BindingFlags.InvokeMethod, null, this.value, aParams);
                if (returnItem != null) { return new Trendline(returnItem); } else { return null; }
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
		}
		
		public object Parent {
			get {
				try {
                    object returnItem = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return returnItem; } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
		}
		
		public int Count {
			get {
				try {
                    // Unboxed directly to int, so a null or non-int result throws instead of
                    // yielding zero.
                    return (int)this.value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
		}
		
		public int Creator {
			get {
				try {
                    // Creator is returned as a raw int, with no enum mapping applied.
                    return (int)this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
		}
		
		public Application Application {
			get {
				try {
                    object returnItem = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    // A new Application wrapper is built on each read, and a null result stays
                    // null.
                    if (returnItem != null) { return new Application(returnItem); } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
		}
	}
}
