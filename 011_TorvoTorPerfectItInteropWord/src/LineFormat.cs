/*
 * Wraps a late-bound object held in one field and exposes its line formatting settings as typed
 * members: arrowheads at both ends, dash and line style, pattern, back and fore colors,
 * transparency, visibility, weight and an inset flag. Every member takes the same path. It looks
 * the member up by name on the wrapped object's runtime type with Type.InvokeMember, then unboxes
 * or wraps the result, and on a TargetInvocationException it rethrows the inner exception. Nothing
 * is cached, so every read or write is a fresh call on the wrapped object.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word {
	public class LineFormat {

		/// <summary>
		/// The object every member dispatches to, set only by the constructor and internal so other
		/// types in the assembly can reach it; if it is null, each member throws
		/// NullReferenceException at GetType, outside the catch.
		/// </summary>
		internal object value;

		/// <summary>
		/// Stores the object with no null check or type test, so a wrong object shows up only
		/// later, when a member lookup by name fails.
		/// </summary>
		public LineFormat(object value) {
			this.value = value;
		}

		/// <summary>
		/// Hands out the wrapped object itself so callers can reach members this class does not
		/// forward; the attribute flags every use of it.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public Object VSTOObject {
			get {
				return this.value;
			}
		}


		/// <summary>
		/// Each read builds a new Application wrapper, so wrappers from two reads are not
		/// reference-equal; a null result is returned as null rather than wrapped.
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
					// Unwrapping lets callers catch the object's own exception type instead of the
					// reflection wrapper; the rethrown exception's stack trace begins at this
					// throw.
					throw ex.InnerException;
				}
			}
		}

		public int Creator {
			get {
				try {
					// The unboxing cast accepts only a boxed int; any other boxed type throws
					// InvalidCastException, which the catch below does not handle, so it escapes
					// unchanged.
					return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// The parent is returned unwrapped as plain object, so callers must test its type
		/// themselves; null passes through.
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
		/// Read-only here, like ForeColor, with a new ColorFormat per non-null read.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.ColorFormat BackColor {
			get {
				try {
					object obj = this.value.GetType().InvokeMember("BackColor", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null) {
						return new TorvoTor.PerfectIt.Interop.Word.ColorFormat(obj);
					}
					return null;
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoArrowheadLength BeginArrowheadLength {
			get {
				try {
					// Unboxing to the enum succeeds whether the object returns the enum itself or
					// a boxed value of the enum's underlying integer type, because the runtime
					// allows unboxing between the two.
					return (Microsoft.Office.Core.MsoArrowheadLength)this.value.GetType().InvokeMember("BeginArrowheadLength", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					// The value is boxed into a one-element argument array because InvokeMember
					// takes its arguments as object[]; any range check is left to the wrapped
					// object.
					this.value.GetType().InvokeMember("BeginArrowheadLength", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoArrowheadStyle BeginArrowheadStyle {
			get {
				try {
					return (Microsoft.Office.Core.MsoArrowheadStyle)this.value.GetType().InvokeMember("BeginArrowheadStyle", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("BeginArrowheadStyle", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoArrowheadWidth BeginArrowheadWidth {
			get {
				try {
					return (Microsoft.Office.Core.MsoArrowheadWidth)this.value.GetType().InvokeMember("BeginArrowheadWidth", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("BeginArrowheadWidth", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// DashStyle and Style further down are separate properties with different enum types,
		/// MsoLineDashStyle and MsoLineStyle; setting one does not touch the other in this class.
		/// </summary>
		public Microsoft.Office.Core.MsoLineDashStyle DashStyle {
			get {
				try {
					return (Microsoft.Office.Core.MsoLineDashStyle)this.value.GetType().InvokeMember("DashStyle", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("DashStyle", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// The End arrowhead trio mirrors the Begin trio above, each value forwarded under its own
		/// member name.
		/// </summary>
		public Microsoft.Office.Core.MsoArrowheadLength EndArrowheadLength {
			get {
				try {
					return (Microsoft.Office.Core.MsoArrowheadLength)this.value.GetType().InvokeMember("EndArrowheadLength", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("EndArrowheadLength", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoArrowheadStyle EndArrowheadStyle {
			get {
				try {
					return (Microsoft.Office.Core.MsoArrowheadStyle)this.value.GetType().InvokeMember("EndArrowheadStyle", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("EndArrowheadStyle", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoArrowheadWidth EndArrowheadWidth {
			get {
				try {
					return (Microsoft.Office.Core.MsoArrowheadWidth)this.value.GetType().InvokeMember("EndArrowheadWidth", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("EndArrowheadWidth", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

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

		public Microsoft.Office.Core.MsoPatternType Pattern {
			get {
				try {
					return (Microsoft.Office.Core.MsoPatternType)this.value.GetType().InvokeMember("Pattern", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("Pattern", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoLineStyle Style {
			get {
				try {
					return (Microsoft.Office.Core.MsoLineStyle)this.value.GetType().InvokeMember("Style", BindingFlags.GetProperty, null, this.value, null);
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
		/// Visible uses the three-state MsoTriState rather than bool, so callers compare against
		/// its members, not true or false.
		/// </summary>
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

		public float Weight {
			get {
				try {
					return (float)this.value.GetType().InvokeMember("Weight", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Like Visible, InsetPen travels as MsoTriState, and the setter sends whatever enum value
		/// it is given, including values with no named member.
		/// </summary>
		public Microsoft.Office.Core.MsoTriState InsetPen {
			get {
				try {
					return (Microsoft.Office.Core.MsoTriState)this.value.GetType().InvokeMember("InsetPen", BindingFlags.GetProperty, null, this.value, null);
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember("InsetPen", BindingFlags.SetProperty, null, this.value, new object[] { value });
				} catch (TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}



	}
}
