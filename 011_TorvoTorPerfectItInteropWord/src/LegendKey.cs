/*
 * Wraps one object and forwards each method and property to the member of the same name on it
 * through Type.InvokeMember, so those members are found by name at run time instead of compile
 * time. Each call uses InvokeMethod, GetProperty or SetProperty with an empty or one-element
 * argument array, and unwraps TargetInvocationException so the caller sees the target's own
 * exception. Results are returned as raw objects, unboxed to bool, int, double or an enum, or
 * wrapped in ChartBorder, Interior, ChartFillFormat or ChartFormat. The only state is the wrapped
 * object set in the constructor, so members can be called in any order.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	public class LegendKey
	{
		/// <summary>
		/// The wrapped target that every member reflects on; internal, so other types in this
		/// assembly can reach it without going through VSTOObject.
		/// </summary>
		internal object value;
		
		/// <summary>
		/// No null check is made here; if null is passed, every later member fails with
		/// NullReferenceException at value.GetType() before any reflection happens.
		/// </summary>
		public LegendKey(object value)
		{
			this.value = value;
		}
		
		/// <summary>
		/// Marked obsolete, so any use produces a compiler warning; it hands back the wrapped
		/// object itself, and changes made through it bypass this class.
		/// </summary>
		[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get {
				return value;
			}
		}
		

		/// <summary>
		/// Invokes ClearFormats with no arguments and passes the result back untyped; a null
		/// result, or a target method with no return value, comes back as null.
		/// </summary>
		public object ClearFormats()
		{
			try {
				// The lookup uses the runtime type of the wrapped object, not a declared
				// interface, so a target without a matching member fails here with a reflection
				// exception that the catch below does not handle.
				object result = value.GetType().InvokeMember(
					"ClearFormats",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					new object[] {});
				if (result != null) {
					return result;
				} else { 
					return null;
				}
			} catch (System.Reflection.TargetInvocationException ex) {
				// Only the exception raised inside the target member is rethrown; reflection
				// failures such as a missing member, and cast failures after the call, propagate
				// as they are.
				throw ex.InnerException;
			}
		}
		
		/// <summary>
		/// Same pattern as ClearFormats: a parameterless method invoke whose result, if any, is
		/// returned unchanged.
		/// </summary>
		public object Delete()
		{
			try {
				object result = value.GetType().InvokeMember(
					"Delete",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					new object[] {});
				if (result != null) {
					return result;
				} else { 
					return null;
				}
			} catch (System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		
		/// <summary>
		/// Same parameterless invoke pattern as ClearFormats and Delete; whatever the target's
		/// Select returns, including null, reaches the caller untouched.
		/// </summary>
		public object Select()
		{
			try {
				object result = value.GetType().InvokeMember(
					"Select",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					value,
					new object[] {});
				if (result != null) {
					return result;
				} else { 
					return null;
				}
			} catch (System.Reflection.TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}
		
		/// <summary>
		/// Read-only; the parent comes back as a raw object with no wrapper type applied.
		/// </summary>
		public object Parent
		{
			get {
				try {
					object result = value.GetType().InvokeMember(
						"Parent",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
					if (result != null) {
						return result;
					} else { 
						return null;
					}
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

		}
		
		/// <summary>
		/// A non-null result is wrapped in a new ChartBorder on every read, so two reads give two
		/// distinct wrapper instances over whatever the target returned.
		/// </summary>
		public ChartBorder Border
		{
			get {
				try {
					object result = value.GetType().InvokeMember(
						"Border",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
					if (result != null) {
						return new ChartBorder(result);
					} else { 
						// A null from the target yields null instead of a wrapper around null,
						// whose members would all throw.
						return null;
					}
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

		}
		
		/// <summary>
		/// Same wrap-or-null rule as Border, producing a fresh Interior around the returned object.
		/// </summary>
		public Interior Interior
		{
			get {
				try {
					object result = value.GetType().InvokeMember(
						"Interior",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
					if (result != null) {
						return new Interior(result);
					} else { 
						return null;
					}
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

		}
		
		/// <summary>
		/// Same wrap-or-null rule, producing a fresh ChartFillFormat around the returned object.
		/// </summary>
		public ChartFillFormat Fill
		{
			get {
				try {
					object result = value.GetType().InvokeMember(
						"Fill",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
					if (result != null) {
						return new ChartFillFormat(result);
					} else { 
						return null;
					}
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

		}
		
		public bool InvertIfNegative
		{
			get {
				try {
					// The returned object is unboxed straight to bool; if the target returns
					// anything else, an InvalidCastException escapes, because the catch handles
					// only TargetInvocationException.
					return (bool)value.GetType().InvokeMember(
						"InvertIfNegative",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					// Inside a setter the implicit parameter value hides the field, so this.value
					// names the wrapped target and value is the new setting placed in the argument
					// array.
					this.value.GetType().InvokeMember(
						"InvertIfNegative",
						System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] {value});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Plain int pass-through in both directions; the number is not checked or converted here.
		/// </summary>
		public int MarkerBackgroundColor
		{
			get {
				try {
					return (int)value.GetType().InvokeMember(
						"MarkerBackgroundColor",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember(
						"MarkerBackgroundColor",
						System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] {value});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public XlColorIndex MarkerBackgroundColorIndex
		{
			get {
				try {
					// The result is unboxed as int and then reinterpreted as the enum, so an
					// integer with no named XlColorIndex member still comes through, e.g. 99
					// becomes (XlColorIndex)99.
					return (XlColorIndex)(int)value.GetType().InvokeMember(
						"MarkerBackgroundColorIndex",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember(
						"MarkerBackgroundColorIndex",
						System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] {(int)value});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		public int MarkerForegroundColor
		{
			get {
				try {
					return (int)value.GetType().InvokeMember(
						"MarkerForegroundColor",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember(
						"MarkerForegroundColor",
						System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] {value});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same int-to-enum round trip as MarkerBackgroundColorIndex, applied to the foreground
		/// marker colour index.
		/// </summary>
		public XlColorIndex MarkerForegroundColorIndex
		{
			get {
				try {
					return (XlColorIndex)(int)value.GetType().InvokeMember(
						"MarkerForegroundColorIndex",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember(
						"MarkerForegroundColorIndex",
						System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] {(int)value});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Unboxed as int on read and passed as int on write, with no range check on either side.
		/// </summary>
		public int MarkerSize
		{
			get {
				try {
					return (int)value.GetType().InvokeMember(
						"MarkerSize",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember(
						"MarkerSize",
						System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] {value});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Reads unbox to int and then cast to XlMarkerStyle; writes cast back to int, as with the
		/// colour indexes.
		/// </summary>
		public XlMarkerStyle MarkerStyle
		{
			get {
				try {
					return (XlMarkerStyle)(int)value.GetType().InvokeMember(
						"MarkerStyle",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember(
						"MarkerStyle",
						System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] {(int)value});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Exposed as a bare int, not an enum, so callers pass the target's numeric codes directly.
		/// </summary>
		public int PictureType
		{
			get {
				try {
					return (int)value.GetType().InvokeMember(
						"PictureType",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember(
						"PictureType",
						System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] {value});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Unboxing requires a boxed double; a boxed float or int from the target would throw
		/// InvalidCastException.
		/// </summary>
		public double PictureUnit
		{
			get {
				try {
					return (double)value.GetType().InvokeMember(
						"PictureUnit",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember(
						"PictureUnit",
						System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] {value});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Boolean pass-through with the same unboxing rule as InvertIfNegative.
		/// </summary>
		public bool Smooth
		{
			get {
				try {
					return (bool)value.GetType().InvokeMember(
						"Smooth",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember(
						"Smooth",
						System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] {value});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Left, Top, Width and Height are read-only here and each unboxes a double from the
		/// target.
		/// </summary>
		public double Left
		{
			get {
				try {
					return (double)value.GetType().InvokeMember(
						"Left",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

		}
		
		public double Top
		{
			get {
				try {
					return (double)value.GetType().InvokeMember(
						"Top",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

		}
		
		public double Width
		{
			get {
				try {
					return (double)value.GetType().InvokeMember(
						"Width",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

		}
		
		public double Height
		{
			get {
				try {
					return (double)value.GetType().InvokeMember(
						"Height",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

		}
		
		/// <summary>
		/// Boolean get and set, forwarded in the same way as Smooth.
		/// </summary>
		public bool Shadow
		{
			get {
				try {
					return (bool)value.GetType().InvokeMember(
						"Shadow",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember(
						"Shadow",
						System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] {value});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same wrap-or-null rule as Border, producing a fresh ChartFormat around the returned
		/// object.
		/// </summary>
		public ChartFormat Format
		{
			get {
				try {
					object result = value.GetType().InvokeMember(
						"Format",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
					if (result != null) {
						return new ChartFormat(result);
					} else { 
						return null;
					}
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

		}
		
		/// <summary>
		/// Returned as a raw object without a wrapper; a null result is passed through as null.
		/// </summary>
		public object Application
		{
			get {
				try {
					object result = value.GetType().InvokeMember(
						"Application",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
					if (result != null) {
						return result;
					} else { 
						return null;
					}
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

		}
		
		/// <summary>
		/// Read-only int unboxed from the target, with no enum applied.
		/// </summary>
		public int Creator
		{
			get {
				try {
					return (int)value.GetType().InvokeMember(
						"Creator",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}

		}
		
		/// <summary>
		/// Double get and set, following the same unboxing rule as PictureUnit but forwarded to the
		/// separately named PictureUnit2 member.
		/// </summary>
		public double PictureUnit2
		{
			get {
				try {
					return (double)value.GetType().InvokeMember(
						"PictureUnit2",
						System.Reflection.BindingFlags.GetProperty,
						null,
						value,
						new object[] {});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
			set {
				try {
					this.value.GetType().InvokeMember(
						"PictureUnit2",
						System.Reflection.BindingFlags.SetProperty,
						null,
						this.value,
						new object[] {value});
				} catch (System.Reflection.TargetInvocationException ex) {
					throw ex.InnerException;
				}
			}
		}
	}
}
