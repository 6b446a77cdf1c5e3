/*
 * Wraps a late-bound chart walls element and forwards each member by name to the stored object
 * through Type.InvokeMember. Getters do one of three things: wrap object results in the matching
 * class (ChartBorder, Interior, ChartFillFormat or ChartFormat), pass untyped values through as
 * object, or unbox value types directly. Setters send a single-element argument array. Exceptions
 * raised by the target are rethrown after being taken out of TargetInvocationException.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    
    
	public class Walls {
		
		/// <summary>
		/// The single target of every call. This class never reassigns it after construction.
		/// </summary>
		internal object value;


		/// <summary>
		/// Accepts null without complaint. The first member call then fails at
		/// this.value.GetType().
		/// </summary>
		public Walls(object value)
		{
			this.value = value;
		}

        /// <summary>
        /// Returns the same reference that all calls in this class use.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject {
			get {
				return this.value;
			}
		}
		
		/// <summary>
		/// Select and ClearFormats return the target's raw result as an untyped object, or null.
		/// </summary>
		public object Select() {
			try {
                object returnItem = this.value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if (returnItem != null) { return returnItem; } else { return null; }
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
		}
		
		public object ClearFormats() {
			try {
                object returnItem = this.value.GetType().InvokeMember("ClearFormats", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if (returnItem != null) { return returnItem; } else { return null; }
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
		}
		
		/// <summary>
		/// Declared void, so any value the target returns is discarded. No data is passed from
		/// here; what gets pasted depends on the target's own state.
		/// </summary>
		public void Paste() {
			try {
                // A null argument array is how InvokeMember is told the call takes no arguments.
                this.value.GetType().InvokeMember("Paste", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
		}
		
		public string Name {
			get {
				try {
                    object returnItem = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    // A non-null result is cast to string, so any other result type throws
                    // InvalidCastException.
                    if (returnItem != null) { return (string)returnItem; } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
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
		
		public ChartBorder Border {
			get {
				try {
                    object returnItem = this.value.GetType().InvokeMember("Border", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return new ChartBorder(returnItem); } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
		}
		
		public Interior Interior {
			get {
				try {
                    object returnItem = this.value.GetType().InvokeMember("Interior", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return new Interior(returnItem); } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
		}
		
		public ChartFillFormat Fill {
			get {
				try {
                    object returnItem = this.value.GetType().InvokeMember("Fill", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return new ChartFillFormat(returnItem); } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
		}
		
		/// <summary>
		/// PictureType and PictureUnit are untyped in both directions: the getter returns whatever
		/// the target gives, and the setter forwards any object. Checking the type and range is
		/// left to the target.
		/// </summary>
		public object PictureType {
			get {
				try {
                    object returnItem = this.value.GetType().InvokeMember("PictureType", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return returnItem; } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
			// Inside the setter, the bare name value is the assigned object, distinct from the
			// field this.value it is sent to.
			set {
				try {
                    this.value.GetType().InvokeMember("PictureType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
		}
		
		public object PictureUnit {
			get {
				try {
                    object returnItem = this.value.GetType().InvokeMember("PictureUnit", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return returnItem; } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
			set {
				try {
                    this.value.GetType().InvokeMember("PictureUnit", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
		}
		
		/// <summary>
		/// The getter unboxes straight to int, so a null or other numeric type from the target
		/// throws. The setter boxes the int and sends it unchanged, with no range check.
		/// </summary>
		public int Thickness {
			get {
				try {
                    return (int)this.value.GetType().InvokeMember("Thickness", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
			set {
				try {
                    this.value.GetType().InvokeMember("Thickness", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
		}
		
		/// <summary>
		/// Each read builds a new ChartFormat wrapper around the target's result, or returns null.
		/// </summary>
		public ChartFormat Format {
			get {
				try {
                    object returnItem = this.value.GetType().InvokeMember("Format", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return new ChartFormat(returnItem); } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
		}
		
		/// <summary>
		/// Creator is returned as a raw int, with no enum mapping.
		/// </summary>
		public int Creator {
			get {
				try {
                    return (int)this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
		}
		
		/// <summary>
		/// A new Application wrapper is built on each read, so separate reads never give the same
		/// wrapper reference.
		/// </summary>
		public Application Application {
			get {
				try {
                    object returnItem = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return new Application(returnItem); } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
			}
		}
	}
}
