/*
 * Wraps an object and exposes font operations on it through late binding. Each method and property
 * looks up a member of the same name on the wrapped object with Type.InvokeMember and forwards the
 * call. Scalar results are unboxed to int, float, bool or string. Enumeration results are unboxed
 * to int and then cast, and object results are wrapped in a matching wrapper type, or returned as
 * null. Setters send enumerations as plain ints and wrapper arguments as their inner objects, and
 * any TargetInvocationException is unwrapped so callers see the exception raised by the target
 * member itself.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	#pragma warning disable 1591

	using System;
	using System.Reflection;

	public  class @Font
	{
			
		/// <summary>
		/// The late-bound target that every member reads from and invokes on. It is internal rather
		/// than private so other wrapper types in the same assembly can unwrap a Font, the same way
		/// the setters below read value.value from Borders, GlowFormat and the other format
		/// wrappers.
		/// </summary>
		internal object value;
			
		/// <summary>
		/// Stores the reference as given, with no null or type check. A null argument is only
		/// noticed later, when a member calls GetType on it and a NullReferenceException is thrown.
		/// Whether the object has members with the names used below is also checked only per call,
		/// at the moment each member is invoked.
		/// </summary>
		public Font(object value)
		{
			this.value = value;
		}
			
		#pragma warning disable 109
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		#pragma warning restore 109
		public object VSTOObject { get { return this.value; } }
		/// <summary>
		/// Calls the target's parameterless Grow method and discards any return value. The empty
		/// argument array means a target method that needs arguments cannot bind. A lookup failure
		/// is reported by InvokeMember directly rather than as a TargetInvocationException, so it
		/// passes through the catch below unchanged.
		/// </summary>
		public void Grow()
		{
			try
			{
				// The member name is a string resolved against the runtime type of the wrapped
				// object on every call, so changing it here changes which target member runs with
				// no compile-time check. A null binder selects the default binder.
				this.value.GetType().InvokeMember(@"Grow", BindingFlags.InvokeMethod, null, this.value, new object[] {});
			}
			catch(TargetInvocationException ex)
			{
				// Reflection wraps any exception thrown inside the target member in a
				// TargetInvocationException. Throwing InnerException unwraps it so callers can
				// catch the target's own exception type. The rethrown object's stack trace starts
				// again from this throw statement.
				throw ex.InnerException;
			}
		}
			
		/// <summary>
		/// Same forwarding as Grow, for the target's Shrink method. The wrapper keeps no count or
		/// state between calls, so repeated Grow and Shrink calls are each passed straight through.
		/// </summary>
		public void Shrink()
		{
			try
			{
				this.value.GetType().InvokeMember(@"Shrink", BindingFlags.InvokeMethod, null, this.value, new object[] {});
			}
			catch(TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
			
		/// <summary>
		/// Forwards a parameterless Reset call. Any state it clears lives in the wrapped object,
		/// since this wrapper holds nothing besides the reference.
		/// </summary>
		public void Reset()
		{
			try
			{
				this.value.GetType().InvokeMember(@"Reset", BindingFlags.InvokeMethod, null, this.value, new object[] {});
			}
			catch(TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
			
		/// <summary>
		/// Forwards SetAsTemplateDefault with no arguments. Whatever the target persists happens
		/// outside this class, and failures surface as the target's own exception via the catch
		/// below.
		/// </summary>
		public void SetAsTemplateDefault()
		{
			try
			{
				this.value.GetType().InvokeMember(@"SetAsTemplateDefault", BindingFlags.InvokeMethod, null, this.value, new object[] {});
			}
			catch(TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
			
		/// <summary>
		/// Each read performs a fresh late-bound property get. For a non-null result it builds a
		/// new Application wrapper, so wrappers returned by two separate reads are never
		/// reference-equal even when the target hands back the same object.
		/// </summary>
		public PerfectIt.Interop.Word.Application Application
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"Application", BindingFlags.GetProperty, null, this.value, new object[] {});
					// A null result is returned as null rather than wrapped, so callers must check
					// for null instead of expecting a wrapper around nothing.
					if (result != null)
					{
						return new PerfectIt.Interop.Word.Application(result);
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		public int Creator
		{
			get
			{
				try
				{
					// The result is unboxed with (int), which only succeeds when the target
					// returns a boxed Int32. A null result raises NullReferenceException and a
					// boxed value of another numeric type raises InvalidCastException, and neither
					// is caught here.
					return (int)this.value.GetType().InvokeMember(@"Creator", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Unlike the other object-valued properties, Parent is not wrapped, because no wrapper
		/// type is fixed for it here. Callers receive the raw target object.
		/// </summary>
		public object Parent
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"Parent", BindingFlags.GetProperty, null, this.value, new object[] {});
					// Both branches return result unchanged, so null and non-null results are
					// passed through the same way.
					if (result != null)
					{
						return result;
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Duplicate is fetched with BindingFlags.GetProperty, so the target must expose it as a
		/// property rather than a method. The result is wrapped in a new Font whose members forward
		/// to the returned object, not to this one.
		/// </summary>
		public PerfectIt.Interop.Word.Font Duplicate
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"Duplicate", BindingFlags.GetProperty, null, this.value, new object[] {});
					if (result != null)
					{
						return new PerfectIt.Interop.Word.Font(result);
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Flags such as Bold are typed as int rather than bool, so whatever integer the target
		/// reports is passed through unchanged. No mapping to true or false happens here, and the
		/// setter sends the caller's int as is.
		/// </summary>
		public int Bold
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"Bold", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// Inside the setter, value is the incoming int, while the wrapped object is
					// still reached through this.value, so the two names never clash. The int is
					// boxed into the argument array, and BindingFlags.SetProperty assigns it to
					// the target property.
					this.value.GetType().InvokeMember(@"Bold", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Same int get/set pair as Bold. The int-typed flags that follow repeat it with only the
		/// member name changed.
		/// </summary>
		public int Italic
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"Italic", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Italic", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		public int Hidden
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"Hidden", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Hidden", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		public int SmallCaps
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"SmallCaps", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"SmallCaps", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		public int AllCaps
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"AllCaps", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"AllCaps", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		public int StrikeThrough
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"StrikeThrough", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"StrikeThrough", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Nothing here keeps DoubleStrikeThrough consistent with StrikeThrough. Each property is
		/// read and written independently, so any interaction between the two is decided by the
		/// target.
		/// </summary>
		public int DoubleStrikeThrough
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"DoubleStrikeThrough", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"DoubleStrikeThrough", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Enumerations cross the late-bound boundary as plain integers in both directions.
		/// </summary>
		public PerfectIt.Interop.Word.WdColorIndex ColorIndex
		{
			get
			{
				try
				{
					// The getter unboxes to int and then casts to WdColorIndex. For example, a
					// boxed 6 from the target becomes the WdColorIndex whose underlying value is
					// 6. An integer with no named member still converts, because C# enum casts do
					// not validate.
					return (PerfectIt.Interop.Word.WdColorIndex)(int)this.value.GetType().InvokeMember(@"ColorIndex", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// The setter casts the enum back to int before boxing, so the target receives
					// a boxed Int32 rather than a boxed WdColorIndex.
					this.value.GetType().InvokeMember(@"ColorIndex", BindingFlags.SetProperty, null, this.value, new object[] {((int)value)});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Subscript and Superscript below are separate int properties. This wrapper does not clear
		/// one when the other is set.
		/// </summary>
		public int Subscript
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"Subscript", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Subscript", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		public int Superscript
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"Superscript", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Superscript", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Same enum pattern as ColorIndex. Setting an Underline whose underlying value is 1 sends
		/// a boxed int 1 to the target, and reading returns whatever integer the target holds, cast
		/// back without validation.
		/// </summary>
		public PerfectIt.Interop.Word.WdUnderline Underline
		{
			get
			{
				try
				{
					return (PerfectIt.Interop.Word.WdUnderline)(int)this.value.GetType().InvokeMember(@"Underline", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Underline", BindingFlags.SetProperty, null, this.value, new object[] {((int)value)});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Size is unboxed as float, so the target must return a boxed Single exactly. A boxed
		/// Double such as 12.0 would fail with InvalidCastException even though the number fits,
		/// because unboxing does not convert between numeric types.
		/// </summary>
		public float Size
		{
			get
			{
				try
				{
					return (float)this.value.GetType().InvokeMember(@"Size", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// The incoming float is boxed as Single when sent. Spacing, Kerning and SizeBi
					// below use the same float pattern.
					this.value.GetType().InvokeMember(@"Size", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// A null result passes through as null. A non-null result that is not a string fails on
		/// the (string) cast with InvalidCastException.
		/// </summary>
		public string Name
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"Name", BindingFlags.GetProperty, null, this.value, new object[] {});
					if (result != null)
					{
						return (string)result;
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// The setter forwards the string unchanged, null included. Whether a null or
					// empty name is accepted is left to the target.
					this.value.GetType().InvokeMember(@"Name", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Position and Scaling below are plain int pass-throughs. No range is checked here, so
		/// out-of-range values reach the target as given.
		/// </summary>
		public int Position
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"Position", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Position", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Float pass-through like Size, with the same exact-Single requirement on the getter.
		/// </summary>
		public float Spacing
		{
			get
			{
				try
				{
					return (float)this.value.GetType().InvokeMember(@"Spacing", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Spacing", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		public int Scaling
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"Scaling", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Scaling", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// An int flag that is separate from TextShadow further down, which returns a ShadowFormat
		/// wrapper. The two forward to distinct target members.
		/// </summary>
		public int Shadow
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"Shadow", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Shadow", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		public int Outline
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"Outline", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Outline", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		public int Emboss
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"Emboss", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Emboss", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Float pass-through. Like Size, a target result that is not a boxed Single cannot be
		/// unboxed here.
		/// </summary>
		public float Kerning
		{
			get
			{
				try
				{
					return (float)this.value.GetType().InvokeMember(@"Kerning", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Kerning", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		public int Engrave
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"Engrave", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Engrave", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Same int-to-enum round trip as ColorIndex, for WdAnimation.
		/// </summary>
		public PerfectIt.Interop.Word.WdAnimation Animation
		{
			get
			{
				try
				{
					return (PerfectIt.Interop.Word.WdAnimation)(int)this.value.GetType().InvokeMember(@"Animation", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Animation", BindingFlags.SetProperty, null, this.value, new object[] {((int)value)});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Object-valued property with both a getter that wraps and a setter that unwraps.
		/// </summary>
		public PerfectIt.Interop.Word.Borders Borders
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"Borders", BindingFlags.GetProperty, null, this.value, new object[] {});
					if (result != null)
					{
						return new PerfectIt.Interop.Word.Borders(result);
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// The setter unwraps the incoming Borders by reading its internal value field.
					// Passing null dereferences null before InvokeMember runs, so a
					// NullReferenceException is thrown and the target is never called.
					this.value.GetType().InvokeMember(@"Borders", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Shading has no setter here, so changes to it can only be made through the returned
		/// wrapper. Each read creates a new Shading wrapper.
		/// </summary>
		public PerfectIt.Interop.Word.Shading Shading
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"Shading", BindingFlags.GetProperty, null, this.value, new object[] {});
					if (result != null)
					{
						return new PerfectIt.Interop.Word.Shading(result);
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Same enum round trip, for WdEmphasisMark.
		/// </summary>
		public PerfectIt.Interop.Word.WdEmphasisMark EmphasisMark
		{
			get
			{
				try
				{
					return (PerfectIt.Interop.Word.WdEmphasisMark)(int)this.value.GetType().InvokeMember(@"EmphasisMark", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"EmphasisMark", BindingFlags.SetProperty, null, this.value, new object[] {((int)value)});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// The only bool-typed property. The getter unboxes to bool, so the target must return a
		/// boxed Boolean; an integer such as 0 or -1 would throw InvalidCastException.
		/// </summary>
		public bool DisableCharacterSpaceGrid
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember(@"DisableCharacterSpaceGrid", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"DisableCharacterSpaceGrid", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Same nullable string pattern as Name, and NameAscii, NameOther and NameBi repeat it.
		/// Nothing here keeps these names in step with Name, since each is a separate target
		/// property.
		/// </summary>
		public string NameFarEast
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"NameFarEast", BindingFlags.GetProperty, null, this.value, new object[] {});
					if (result != null)
					{
						return (string)result;
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"NameFarEast", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		public string NameAscii
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"NameAscii", BindingFlags.GetProperty, null, this.value, new object[] {});
					if (result != null)
					{
						return (string)result;
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"NameAscii", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		public string NameOther
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"NameOther", BindingFlags.GetProperty, null, this.value, new object[] {});
					if (result != null)
					{
						return (string)result;
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"NameOther", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// WdColor values travel as Int32. The getter's unbox requires the target to return a boxed
		/// Int32, and the setter sends the enum's underlying int.
		/// </summary>
		public PerfectIt.Interop.Word.WdColor Color
		{
			get
			{
				try
				{
					return (PerfectIt.Interop.Word.WdColor)(int)this.value.GetType().InvokeMember(@"Color", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Color", BindingFlags.SetProperty, null, this.value, new object[] {((int)value)});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Independent of Bold. Reading or writing one never touches the other here.
		/// </summary>
		public int BoldBi
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"BoldBi", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"BoldBi", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		public int ItalicBi
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"ItalicBi", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"ItalicBi", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Float pass-through like Size, independent of it.
		/// </summary>
		public float SizeBi
		{
			get
			{
				try
				{
					return (float)this.value.GetType().InvokeMember(@"SizeBi", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"SizeBi", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		public string NameBi
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"NameBi", BindingFlags.GetProperty, null, this.value, new object[] {});
					if (result != null)
					{
						return (string)result;
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"NameBi", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Same enum round trip as ColorIndex, kept as a separate target property.
		/// </summary>
		public PerfectIt.Interop.Word.WdColorIndex ColorIndexBi
		{
			get
			{
				try
				{
					return (PerfectIt.Interop.Word.WdColorIndex)(int)this.value.GetType().InvokeMember(@"ColorIndexBi", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"ColorIndexBi", BindingFlags.SetProperty, null, this.value, new object[] {((int)value)});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Same WdColor pattern as Color.
		/// </summary>
		public PerfectIt.Interop.Word.WdColor DiacriticColor
		{
			get
			{
				try
				{
					return (PerfectIt.Interop.Word.WdColor)(int)this.value.GetType().InvokeMember(@"DiacriticColor", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"DiacriticColor", BindingFlags.SetProperty, null, this.value, new object[] {((int)value)});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Independent of Underline. Setting a colour here does not set an underline style, and the
		/// reverse also holds.
		/// </summary>
		public PerfectIt.Interop.Word.WdColor UnderlineColor
		{
			get
			{
				try
				{
					return (PerfectIt.Interop.Word.WdColor)(int)this.value.GetType().InvokeMember(@"UnderlineColor", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"UnderlineColor", BindingFlags.SetProperty, null, this.value, new object[] {((int)value)});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Getter wraps a non-null result in a new GlowFormat. The setter unwraps the argument the
		/// same way Borders does.
		/// </summary>
		public PerfectIt.Interop.Word.GlowFormat Glow
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"Glow", BindingFlags.GetProperty, null, this.value, new object[] {});
					if (result != null)
					{
						return new PerfectIt.Interop.Word.GlowFormat(result);
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// Assigning writes the wrapped object itself back to the target property, so a
					// GlowFormat read from one Font can be assigned to another. A null argument
					// fails before the call, as with Borders.
					this.value.GetType().InvokeMember(@"Glow", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// The property name does not clash with the System.Reflection namespace. BindingFlags is
		/// reached by its simple name through the using directive, and the format type is written
		/// fully qualified.
		/// </summary>
		public PerfectIt.Interop.Word.ReflectionFormat Reflection
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"Reflection", BindingFlags.GetProperty, null, this.value, new object[] {});
					if (result != null)
					{
						return new PerfectIt.Interop.Word.ReflectionFormat(result);
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Reflection", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Same wrap-on-get, unwrap-on-set pattern, with ShadowFormat.
		/// </summary>
		public PerfectIt.Interop.Word.ShadowFormat TextShadow
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"TextShadow", BindingFlags.GetProperty, null, this.value, new object[] {});
					if (result != null)
					{
						return new PerfectIt.Interop.Word.ShadowFormat(result);
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"TextShadow", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Same pattern, with FillFormat. Fill, Line and ThreeD below differ only in member name
		/// and wrapper type.
		/// </summary>
		public PerfectIt.Interop.Word.FillFormat Fill
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"Fill", BindingFlags.GetProperty, null, this.value, new object[] {});
					if (result != null)
					{
						return new PerfectIt.Interop.Word.FillFormat(result);
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Fill", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Same pattern, with LineFormat. A null LineFormat fails in the setter before the target
		/// is called.
		/// </summary>
		public PerfectIt.Interop.Word.LineFormat Line
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"Line", BindingFlags.GetProperty, null, this.value, new object[] {});
					if (result != null)
					{
						return new PerfectIt.Interop.Word.LineFormat(result);
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Line", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Same pattern, with ThreeDFormat.
		/// </summary>
		public PerfectIt.Interop.Word.ThreeDFormat ThreeD
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"ThreeD", BindingFlags.GetProperty, null, this.value, new object[] {});
					if (result != null)
					{
						return new PerfectIt.Interop.Word.ThreeDFormat(result);
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"ThreeD", BindingFlags.SetProperty, null, this.value, new object[] {value.value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Read-only like Shading. Each read returns a new ColorFormat wrapper, or null when the
		/// target returns null.
		/// </summary>
		public PerfectIt.Interop.Word.ColorFormat TextColor
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember(@"TextColor", BindingFlags.GetProperty, null, this.value, new object[] {});
					if (result != null)
					{
						return new PerfectIt.Interop.Word.ColorFormat(result);
					}
					else
					{
						return null;
					}
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Same int-to-enum round trip, for WdLigatures.
		/// </summary>
		public PerfectIt.Interop.Word.WdLigatures Ligatures
		{
			get
			{
				try
				{
					return (PerfectIt.Interop.Word.WdLigatures)(int)this.value.GetType().InvokeMember(@"Ligatures", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"Ligatures", BindingFlags.SetProperty, null, this.value, new object[] {((int)value)});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Same enum round trip, for WdNumberForm. NumberSpacing below follows it.
		/// </summary>
		public PerfectIt.Interop.Word.WdNumberForm NumberForm
		{
			get
			{
				try
				{
					return (PerfectIt.Interop.Word.WdNumberForm)(int)this.value.GetType().InvokeMember(@"NumberForm", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"NumberForm", BindingFlags.SetProperty, null, this.value, new object[] {((int)value)});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		public PerfectIt.Interop.Word.WdNumberSpacing NumberSpacing
		{
			get
			{
				try
				{
					return (PerfectIt.Interop.Word.WdNumberSpacing)(int)this.value.GetType().InvokeMember(@"NumberSpacing", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"NumberSpacing", BindingFlags.SetProperty, null, this.value, new object[] {((int)value)});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Plain int pass-through, unlike its neighbours, which are enum-typed.
		/// </summary>
		public int ContextualAlternates
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(@"ContextualAlternates", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"ContextualAlternates", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
			
		/// <summary>
		/// Last of the enum round trips, for WdStylisticSet. Any integer the target returns is cast
		/// without validation.
		/// </summary>
		public PerfectIt.Interop.Word.WdStylisticSet StylisticSet
		{
			get
			{
				try
				{
					return (PerfectIt.Interop.Word.WdStylisticSet)(int)this.value.GetType().InvokeMember(@"StylisticSet", BindingFlags.GetProperty, null, this.value, new object[] {});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(@"StylisticSet", BindingFlags.SetProperty, null, this.value, new object[] {((int)value)});
				}
				catch(TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
	#pragma warning restore 1591
}
