/*
 * Wraps any object and reaches its text-effect members by name at run time through
 * Type.InvokeMember, with no compile-time binding to the wrapped type. Every member follows one
 * pattern. Getters use GetProperty and cast the returned object to the declared type. Setters use
 * SetProperty and pass the new value as the single element of an argument array.
 * ToggleVerticalText uses InvokeMethod with no arguments. No state is kept beyond the wrapped
 * object, so members can be called in any order.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
	public class TextEffectFormat {
		/// <summary>
		/// The object every member forwards to; it is set only by the constructor and never
		/// reassigned in this class.
		/// </summary>
		internal object value;

		/// <summary>
		/// The argument is stored without a check, so a null here makes every later member throw
		/// NullReferenceException at the GetType() call.
		/// </summary>
		public TextEffectFormat(object value) {
			this.value = value;
		}

		/// <summary>
		/// Any use of this member produces a compiler warning. It returns the same reference held
		/// in value.
		/// </summary>
		[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject => this.value;

		public void ToggleVerticalText() {
			try {
				// A null argument array means the member is invoked with no parameters. Because
				// the name is resolved at run time, a name the wrapped type lacks fails only when
				// this line runs.
				this.value.GetType().InvokeMember("ToggleVerticalText",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					this.value,
					null);
			} catch (System.Reflection.TargetInvocationException tie) {
				// Only TargetInvocationException is caught, which is how reflection reports an
				// error thrown inside the invoked member; rethrowing InnerException gives callers
				// that original exception type. Binding failures such as an unknown member name
				// pass through unchanged.
				throw tie.InnerException;
			}
		}

		public object Application {
			get {
				try {
					// The result is returned as a plain object with no cast, so callers get
					// whatever type the wrapped member produced.
					object value = this.value.GetType().InvokeMember("Application",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
					// Both branches return the same thing: a null result comes back as null, and
					// anything else is returned unchanged.
					if (value != null) {
						return value;
					}

					return null;
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public int Creator {
			get {
				try {
					// This is an unboxing cast, so the result must be a boxed int. A boxed long 1
					// throws InvalidCastException, and a null result throws
					// NullReferenceException.
					return (int)this.value.GetType().InvokeMember("Creator",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public object Parent {
			get {
				try {
					object value = this.value.GetType().InvokeMember("Parent",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
					if (value != null) {
						return value;
					}

					return null;
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTextEffectAlignment Alignment {
			get {
				try {
					// Unboxing to the enum accepts a boxed enum value or a boxed value of its
					// underlying integer type. A number with no named member still comes back as
					// that number, not as an error.
					return (Microsoft.Office.Core.MsoTextEffectAlignment)this.value.GetType().InvokeMember("Alignment",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					// The enum is boxed into a one-element array, so the wrapped member receives
					// exactly one argument.
					this.value.GetType().InvokeMember("Alignment",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] { value });
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState FontBold {
			get {
				try {
					// This uses the same unboxing rule as Alignment, so a null result throws
					// NullReferenceException instead of mapping to any enum member.
					return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("FontBold",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("FontBold",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] { value });
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState FontItalic {
			get {
				try {
					return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("FontItalic",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("FontItalic",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] { value });
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public string FontName {
			get {
				try {
					// The result is kept as an object first so that a null can be returned without
					// a cast.
					object value = this.value.GetType().InvokeMember("FontName",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
					if (value != null) {
						// Any non-null result that is not a string throws InvalidCastException
						// here rather than being converted with ToString.
						return (string)value;
					}

					return null;
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					// A null FontName is passed as a null array element, so the member is still
					// called with one argument.
					this.value.GetType().InvokeMember("FontName",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] { value });
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public float FontSize {
			get {
				try {
					// The cast does not convert numbers. A boxed double 18.0 throws
					// InvalidCastException, and only a boxed float succeeds.
					return (float)this.value.GetType().InvokeMember("FontSize",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					// The float is boxed as System.Single, so the wrapped member receives a
					// single-precision value.
					this.value.GetType().InvokeMember("FontSize",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] { value });
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState KernedPairs {
			get {
				try {
					return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("KernedPairs",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("KernedPairs",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] { value });
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState NormalizedHeight {
			get {
				try {
					return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("NormalizedHeight",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("NormalizedHeight",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] { value });
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoPresetTextEffectShape PresetShape {
			get {
				try {
					// This uses the same unboxing rule as the other enum getters and is checked
					// only at run time.
					return (Microsoft.Office.Core.MsoPresetTextEffectShape)this.value.GetType().InvokeMember("PresetShape",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("PresetShape",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] { value });
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoPresetTextEffect PresetTextEffect {
			get {
				try {
					// A failure raised inside the wrapped getter reaches the caller unwrapped
					// through the catch below.
					return (Microsoft.Office.Core.MsoPresetTextEffect)this.value.GetType().InvokeMember("PresetTextEffect",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("PresetTextEffect",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] { value });
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState RotatedChars {
			get {
				try {
					// This follows the FontBold pattern: the result must be a boxed MsoTriState or
					// its underlying integer type.
					return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("RotatedChars",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("RotatedChars",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] { value });
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public string Text {
			get {
				try {
					// This follows the FontName path. Null comes back as null, and a non-string
					// result fails at the cast.
					object value = this.value.GetType().InvokeMember("Text",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
					if (value != null) {
						return (string)value;
					}

					return null;
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					// The new text, null included, is the only element of the argument array.
					this.value.GetType().InvokeMember("Text",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] { value });
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}

		public float Tracking {
			get {
				try {
					// The result must be a boxed float, as with FontSize, or the unboxing cast
					// throws.
					return (float)this.value.GetType().InvokeMember("Tracking",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
			set {
				try {
					// The value is boxed as a float and forwarded under the name Tracking.
					this.value.GetType().InvokeMember("Tracking",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] { value });
				} catch (System.Reflection.TargetInvocationException tie) {
					throw tie.InnerException;
				}
			}
		}
	}
}
