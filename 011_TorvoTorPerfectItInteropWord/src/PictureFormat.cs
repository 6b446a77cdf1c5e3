/*
 * Wraps a late-bound object and exposes its picture settings: brightness, contrast, color type,
 * four crop edges, a transparency color and background transparency. It also has two methods that
 * step brightness and contrast. Every member resolves the named member on the object's runtime
 * type with Type.InvokeMember at each access and rethrows the inner exception of any
 * TargetInvocationException. Values are neither cached nor checked here; Application is wrapped
 * anew on each read, while Parent comes back unwrapped and Crop is cast.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class PictureFormat {

		/// <summary>
		/// The wrapped object, set only by the constructor and read by every member, so a null
		/// passed in makes each member throw NullReferenceException from GetType.
		/// </summary>
		internal object value;

		public PictureFormat(object value) {
			this.value = value;
		}

		/// <summary>
		/// Gives callers the raw object for members not forwarded here; uses of it are flagged as
		/// obsolete.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public Object VSTOObject {
			get {
				return this.value;
			}
		}


		/// <summary>
		/// Example: IncrementBrightness(0.1f) sends args {0.1f} to the object's method of the same
		/// name. The object applies the step, so Brightness read afterwards comes from the object
		/// and is not computed here.
		/// </summary>
		public void IncrementBrightness([In, MarshalAs(UnmanagedType.Struct)] float Increment) {
			object[] args = new object[1];
			args[0] = Increment;
			try {
				this.value.GetType().InvokeMember("IncrementBrightness", BindingFlags.InvokeMethod, null, this.value, args);
			} catch (TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Takes the same path as IncrementBrightness but for contrast, and does no clamping in
		/// this class.
		/// </summary>
		public void IncrementContrast([In, MarshalAs(UnmanagedType.Struct)] float Increment) {
			object[] args = new object[1];
			args[0] = Increment;
			try {
				this.value.GetType().InvokeMember("IncrementContrast", BindingFlags.InvokeMethod, null, this.value, args);
			} catch (TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}


		/// <summary>
		/// Each read gives a new Application wrapper, so two reads are not reference-equal; null
		/// stays null.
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
					// Unboxing accepts exactly a boxed int; anything else throws
					// InvalidCastException, which escapes unchanged because only
					// TargetInvocationException is caught.
					return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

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
		/// Brightness and Contrast can also change through the two Increment methods, so a value
		/// read before either call is stale after it.
		/// </summary>
		public float Brightness {
			get {
				try {
					return (float)this.value.GetType().InvokeMember("Brightness", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("Brightness", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoPictureColorType ColorType {
			get {
				try {
					return (Microsoft.Office.Core.MsoPictureColorType)this.value.GetType().InvokeMember("ColorType", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("ColorType", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public float Contrast {
			get {
				try {
					return (float)this.value.GetType().InvokeMember("Contrast", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("Contrast", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// The four crop edges are independent floats, each forwarded under its own name, and none
		/// of them goes through the Crop property below.
		/// </summary>
		public float CropBottom {
			get {
				try {
					return (float)this.value.GetType().InvokeMember("CropBottom", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("CropBottom", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public float CropLeft {
			get {
				try {
					return (float)this.value.GetType().InvokeMember("CropLeft", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("CropLeft", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public float CropRight {
			get {
				try {
					return (float)this.value.GetType().InvokeMember("CropRight", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("CropRight", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public float CropTop {
			get {
				try {
					return (float)this.value.GetType().InvokeMember("CropTop", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("CropTop", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Travels as a plain int with no color conversion in this class.
		/// </summary>
		public int TransparencyColor {
			get {
				try {
					return (int)this.value.GetType().InvokeMember("TransparencyColor", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("TransparencyColor", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Uses the three-state MsoTriState rather than bool.
		/// </summary>
		public Microsoft.Office.Core.MsoTriState TransparentBackground {
			get {
				try {
					return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("TransparentBackground", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("TransparentBackground", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Unlike Application, the getter casts the result to the Office Core Crop interface
		/// instead of wrapping it. It is the only object-valued property here with a setter, and
		/// that setter passes the given object straight through.
		/// </summary>
		public Microsoft.Office.Core.Crop Crop {
			get {
				try {
					object obj = this.value.GetType().InvokeMember("Crop", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null) {
						return (Microsoft.Office.Core.Crop)obj;
					}
					return null;
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("Crop", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}



	}
}
