/*
 * Wraps a late-bound object and exposes its shadow settings, along with two methods that step the
 * offsets. The settings are offsets, blur, size, transparency, type, style, visibility, obscuring,
 * rotation with the shape and a foreground color. Each member looks the named member up on the
 * object's runtime type with Type.InvokeMember at every access, then unboxes or wraps the result.
 * It rethrows the inner exception of any TargetInvocationException. The only state kept is the
 * wrapped object, so each read reflects that object at the moment of the call.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class ShadowFormat {

		/// <summary>
		/// Set only by the constructor and read by every member, so a null here makes each member
		/// throw NullReferenceException at GetType.
		/// </summary>
		internal object value;

		public ShadowFormat(object value) {
			this.value = value;
		}

		/// <summary>
		/// Raw object for reaching members not forwarded here; marked obsolete so uses are flagged.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public Object VSTOObject {
			get {
				return this.value;
			}
		}


		/// <summary>
		/// Example: IncrementOffsetX(2f) boxes 2f into args and calls the object's method. The
		/// object applies the step, so OffsetX read afterwards comes from the object, not from
		/// arithmetic here.
		/// </summary>
		public void IncrementOffsetX([In, MarshalAs(UnmanagedType.Struct)] float Increment) {
			object[] args = new object[1];
			args[0] = Increment;
			try {
				this.value.GetType().InvokeMember("IncrementOffsetX", BindingFlags.InvokeMethod, null, this.value, args);
			} catch (TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Same path as IncrementOffsetX for the vertical offset; the two offsets stay independent.
		/// </summary>
		public void IncrementOffsetY([In, MarshalAs(UnmanagedType.Struct)] float Increment) {
			object[] args = new object[1];
			args[0] = Increment;
			try {
				this.value.GetType().InvokeMember("IncrementOffsetY", BindingFlags.InvokeMethod, null, this.value, args);
			} catch (TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}


		/// <summary>
		/// Each read gives a new Application wrapper; a null result is returned as null.
		/// </summary>
		public Application Application {
			get {
				try {
					object obj = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null) {
						return new Application(obj);
					}
					return null;
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public int Creator {
			get {
				try {
					return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Parent comes back unwrapped as plain object, so callers must test its type; null passes
		/// through.
		/// </summary>
		public object Parent {
			get {
				try {
					object obj = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null) {
						return obj;
					}
					return null;
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// ForeColor is read-only here; each non-null read wraps the result in a new ColorFormat,
		/// and a null result is not wrapped.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.ColorFormat ForeColor {
			get {
				try {
					object obj = this.value.GetType().InvokeMember("ForeColor", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null) {
						return new TorvoTor.PerfectIt.Interop.Word.ColorFormat(obj);
					}
					return null;
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Obscured, Visible and RotateWithShape use the three-state MsoTriState rather than bool,
		/// and their setters send any enum value given, including unnamed ones.
		/// </summary>
		public Microsoft.Office.Core.MsoTriState Obscured {
			get {
				try {
					return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("Obscured", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("Obscured", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public float OffsetX {
			get {
				try {
					// The float unboxing accepts only a boxed float; a boxed double from the
					// object would throw InvalidCastException outside the catch.
					return (float)this.value.GetType().InvokeMember("OffsetX", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("OffsetX", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public float OffsetY {
			get {
				try {
					return (float)this.value.GetType().InvokeMember("OffsetY", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("OffsetY", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public float Transparency {
			get {
				try {
					return (float)this.value.GetType().InvokeMember("Transparency", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("Transparency", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Type and Style below are separate properties with different enum types, MsoShadowType
		/// and MsoShadowStyle; setting one does not change the other in this class.
		/// </summary>
		public Microsoft.Office.Core.MsoShadowType Type {
			get {
				try {
					return (Microsoft.Office.Core.MsoShadowType)this.value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("Type", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState Visible {
			get {
				try {
					return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("Visible", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoShadowStyle Style {
			get {
				try {
					return (Microsoft.Office.Core.MsoShadowStyle)this.value.GetType().InvokeMember("Style", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("Style", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Blur and Size are forwarded as floats with no range check in this class, so any limit is
		/// up to the wrapped object.
		/// </summary>
		public float Blur {
			get {
				try {
					return (float)this.value.GetType().InvokeMember("Blur", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("Blur", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public float Size {
			get {
				try {
					return (float)this.value.GetType().InvokeMember("Size", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState RotateWithShape {
			get {
				try {
					return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("RotateWithShape", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					// Like every setter here, the value is boxed into a one-element array because
					// InvokeMember takes its arguments as object[].
					this.value.GetType().InvokeMember("RotateWithShape", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}



	}
}
