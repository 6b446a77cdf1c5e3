/*
 * Gives typed access to a late-bound object held in one field by forwarding each member, by name,
 * to Type.InvokeMember on that object's run-time type. Getters read a property and unbox or cast
 * the result, setters send the new value in a one-element argument array, and Delete and Select
 * invoke with no arguments. Enum-typed members travel as int in both directions. Object results
 * are either returned raw or wrapped in another wrapper class, and a null result comes back as
 * null. Every forwarding member unwraps TargetInvocationException, so callers see the exception
 * the target raised rather than the reflection wrapper around it.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// The only state is the wrapped reference. Several Axis instances may front the same target,
	/// and each sees the others' writes, because every read goes back to the target instead of a
	/// cached copy.
	/// </summary>
	public class Axis
	{
		/// <summary>
		/// This is the target that all members forward to, and only the constructor assigns it
		/// here. It is internal, so code elsewhere in the assembly can reach the raw object without
		/// going through the obsolete VSTOObject property.
		/// </summary>
		internal object value;
		/// <summary>
		/// Accepts any object without checking it, null included. A null target is noticed only
		/// later, when a member calls value.GetType(): the resulting NullReferenceException
		/// escapes, because the catch blocks handle TargetInvocationException alone.
		/// </summary>
		public Axis(object value)
		{
			this.value = value;
		}
		/// <summary>
		/// Hands back the raw target unchanged. Any caller that uses it gets an Obsolete warning at
		/// build time.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return value;
			}
		}
		/// <summary>
		/// Invokes the target's parameterless Delete by name and returns whatever the call
		/// produced, null included. The result is not wrapped, so its type depends entirely on the
		/// target.
		/// </summary>
		public object Delete()
		{
			try
			{
				// A null binder and a null argument array request default binding with no
				// arguments. The member is looked up by name only at run time, so a name the
				// target lacks surfaces as an exception from this call, not at build time.
				object obj = value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				if (obj != null)
				{
					return obj;
				}
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				// TargetInvocationException wraps whatever the invoked member itself threw.
				// Rethrowing InnerException lets callers catch the target's own exception type,
				// and every member below repeats this.
				throw ex.InnerException;
			}
		}
		/// <summary>
		/// Same shape as Delete: a parameterless call by name, with the raw result returned as is,
		/// even when it is null.
		/// </summary>
		public object Select()
		{
			try
			{
				object obj = value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				if (obj != null)
				{
					return obj;
				}
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		/// <summary>
		/// First of many bool properties. The getter and setter each make their own late-bound
		/// call, so a read after a write shows whatever the target actually stored.
		/// </summary>
		public bool AxisBetweenCategories
		{
			get
			{
				try
				{
					// (bool) here is an unbox, not a conversion. It succeeds only when the boxed
					// result is exactly a bool, and a null result throws NullReferenceException,
					// which this catch does not handle.
					return (bool)value.GetType().InvokeMember("AxisBetweenCategories", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			// In a setter, value names the implicit parameter and hides the field, which is why
			// the target is reached as this.value in every setter of this class.
			set
			{
				try
				{
					// The one-element array carries the new value as the single argument of the
					// property set; it is boxed as a bool.
					this.value.GetType().InvokeMember("AxisBetweenCategories", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// No setter is exposed, so this property is read-only through this wrapper.
		/// </summary>
		public XlAxisGroup AxisGroup
		{
			get
			{
				try
				{
					// The result is unboxed to int first and then converted to the enum, so the
					// target must return a boxed int. C# enum conversion does no range check, so
					// an integer outside the named members is still returned as an enum value.
					return (XlAxisGroup)(int)value.GetType().InvokeMember("AxisGroup", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// A non-null result is wrapped in a new AxisTitle on each read. Two reads therefore give
		/// two distinct wrapper objects even when the target returns the same object, and comparing
		/// them by reference yields false.
		/// </summary>
		public AxisTitle AxisTitle
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("AxisTitle", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj != null)
					{
						return new AxisTitle(obj);
					}
					// A null result from the target yields null, not a wrapper around null, so
					// callers must check before using the title.
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Object-typed in both directions: the getter returns the target's value unwrapped and the
		/// setter passes the caller's object through untouched. Whatever value types the target
		/// accepts can be used.
		/// </summary>
		public object CategoryNames
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("CategoryNames", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj != null)
					{
						return obj;
					}
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// The caller's object goes into the argument array as is, with no conversion
					// or copy made here.
					this.value.GetType().InvokeMember("CategoryNames", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Enum property with a setter. Both directions cross the reflection boundary as int,
		/// mirroring the cast in the getter.
		/// </summary>
		public XlAxisCrosses Crosses
		{
			get
			{
				try
				{
					// Unbox to int, then convert to XlAxisCrosses; a boxed value of any other type
					// throws InvalidCastException.
					return (XlAxisCrosses)(int)value.GetType().InvokeMember("Crosses", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// (int)value turns the enum into its underlying integer, so the target
					// receives a plain number. For example, a member whose underlying value is n
					// is sent as the boxed int n, and the getter reads n back as the same member.
					this.value.GetType().InvokeMember("Crosses", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						(int)value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Double properties unbox with (double), which demands a boxed double. A target returning
		/// a boxed int 5 would throw InvalidCastException, while a boxed 5.0 reads as 5.0.
		/// </summary>
		public double CrossesAt
		{
			get
			{
				try
				{
					return (double)value.GetType().InvokeMember("CrossesAt", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// The double is boxed into the argument array unchanged. No range check is
					// made here, so any rejection comes from the target and reaches the caller as
					// the rethrown inner exception.
					this.value.GetType().InvokeMember("CrossesAt", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Plain bool forwarding, with both a getter and a setter. The related MajorGridlines
		/// property below returns an object wrapper, not a flag.
		/// </summary>
		public bool HasMajorGridlines
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("HasMajorGridlines", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HasMajorGridlines", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Same bool pattern as HasMajorGridlines, with separate calls for read and write.
		/// </summary>
		public bool HasMinorGridlines
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("HasMinorGridlines", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HasMinorGridlines", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Bool read and write; the AxisTitle property above is a separate late-bound read and is
		/// not tied to this flag in this class.
		/// </summary>
		public bool HasTitle
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("HasTitle", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HasTitle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Like AxisTitle, this returns a fresh Gridlines wrapper around a non-null result, or
		/// null. There is no setter here.
		/// </summary>
		public Gridlines MajorGridlines
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("MajorGridlines", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj != null)
					{
						return new Gridlines(obj);
					}
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Enum property with get and set; XlTickMark values cross as int.
		/// </summary>
		public XlTickMark MajorTickMark
		{
			get
			{
				try
				{
					// Unboxing to int means the target must hand back a boxed int, not a short or
					// a double.
					return (XlTickMark)(int)value.GetType().InvokeMember("MajorTickMark", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MajorTickMark", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						(int)value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Double with get and set, using the same exact-type unbox as CrossesAt.
		/// </summary>
		public double MajorUnit
		{
			get
			{
				try
				{
					return (double)value.GetType().InvokeMember("MajorUnit", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			// The setter boxes the double as is; a NaN or a negative value is forwarded unchecked.
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MajorUnit", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Double forwarding; no validation of the base happens in this wrapper.
		/// </summary>
		public double LogBase
		{
			get
			{
				try
				{
					return (double)value.GetType().InvokeMember("LogBase", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("LogBase", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Bool forwarding. TickLabelSpacing below is a separate property, and this class does not
		/// link the two.
		/// </summary>
		public bool TickLabelSpacingIsAuto
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("TickLabelSpacingIsAuto", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("TickLabelSpacingIsAuto", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Bool forwarding. Each write is a single call and does not touch MajorUnit from this
		/// side.
		/// </summary>
		public bool MajorUnitIsAuto
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("MajorUnitIsAuto", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MajorUnitIsAuto", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Double forwarding. This wrapper does not relate it to MaximumScaleIsAuto or
		/// MinimumScale; each write is one independent call.
		/// </summary>
		public double MaximumScale
		{
			get
			{
				try
				{
					return (double)value.GetType().InvokeMember("MaximumScale", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MaximumScale", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Bool forwarding, paired by name with MaximumScale and independent of it in this class.
		/// </summary>
		public bool MaximumScaleIsAuto
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("MaximumScaleIsAuto", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MaximumScaleIsAuto", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Double forwarding, with the same exact-double unbox rule as the other double getters.
		/// </summary>
		public double MinimumScale
		{
			get
			{
				try
				{
					return (double)value.GetType().InvokeMember("MinimumScale", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MinimumScale", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Bool forwarding, independent here of MinimumScale.
		/// </summary>
		public bool MinimumScaleIsAuto
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("MinimumScaleIsAuto", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MinimumScaleIsAuto", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Same as MajorGridlines: a new Gridlines wrapper on every non-null read, null otherwise,
		/// and no setter.
		/// </summary>
		public Gridlines MinorGridlines
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("MinorGridlines", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj != null)
					{
						return new Gridlines(obj);
					}
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// XlTickMark enum with get and set, sent and read as int like MajorTickMark.
		/// </summary>
		public XlTickMark MinorTickMark
		{
			get
			{
				try
				{
					return (XlTickMark)(int)value.GetType().InvokeMember("MinorTickMark", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MinorTickMark", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						(int)value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Double forwarding with the same unbox requirement as MajorUnit.
		/// </summary>
		public double MinorUnit
		{
			get
			{
				try
				{
					return (double)value.GetType().InvokeMember("MinorUnit", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MinorUnit", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Bool forwarding; a write is one call and leaves MinorUnit untouched from this side.
		/// </summary>
		public bool MinorUnitIsAuto
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("MinorUnitIsAuto", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MinorUnitIsAuto", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Bool forwarding with get and set.
		/// </summary>
		public bool ReversePlotOrder
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("ReversePlotOrder", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ReversePlotOrder", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// XlScaleType enum, crossing the boundary as int in both directions.
		/// </summary>
		public XlScaleType ScaleType
		{
			get
			{
				try
				{
					return (XlScaleType)(int)value.GetType().InvokeMember("ScaleType", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ScaleType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						(int)value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// XlTickLabelPosition enum, crossing as int both ways; values outside the named members
		/// are not filtered out.
		/// </summary>
		public XlTickLabelPosition TickLabelPosition
		{
			get
			{
				try
				{
					return (XlTickLabelPosition)(int)value.GetType().InvokeMember("TickLabelPosition", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("TickLabelPosition", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						(int)value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Returns a new TickLabels wrapper per non-null read, or null, with no setter.
		/// </summary>
		public TickLabels TickLabels
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("TickLabels", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj != null)
					{
						return new TickLabels(obj);
					}
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Int property. The getter unboxes with (int), so a boxed short or double from the target
		/// throws InvalidCastException.
		/// </summary>
		public int TickLabelSpacing
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("TickLabelSpacing", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// The int is boxed as is; zero or negative spacing is not rejected here.
					this.value.GetType().InvokeMember("TickLabelSpacing", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Int forwarding, with the same exact-int unbox as TickLabelSpacing.
		/// </summary>
		public int TickMarkSpacing
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("TickMarkSpacing", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("TickMarkSpacing", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// XlAxisType enum with get and set, passed as int like the other enum properties.
		/// </summary>
		public XlAxisType Type
		{
			get
			{
				try
				{
					return (XlAxisType)(int)value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						(int)value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// XlTimeUnit enum, shared with MajorUnitScale and MinorUnitScale; each of the three makes
		/// its own independent call.
		/// </summary>
		public XlTimeUnit BaseUnit
		{
			get
			{
				try
				{
					return (XlTimeUnit)(int)value.GetType().InvokeMember("BaseUnit", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("BaseUnit", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						(int)value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Bool forwarding with get and set; it is not tied to BaseUnit within this class.
		/// </summary>
		public bool BaseUnitIsAuto
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("BaseUnitIsAuto", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("BaseUnitIsAuto", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// XlTimeUnit enum, crossing as int both ways.
		/// </summary>
		public XlTimeUnit MajorUnitScale
		{
			get
			{
				try
				{
					return (XlTimeUnit)(int)value.GetType().InvokeMember("MajorUnitScale", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MajorUnitScale", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						(int)value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// XlTimeUnit enum, handled identically to MajorUnitScale.
		/// </summary>
		public XlTimeUnit MinorUnitScale
		{
			get
			{
				try
				{
					return (XlTimeUnit)(int)value.GetType().InvokeMember("MinorUnitScale", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MinorUnitScale", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						(int)value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// XlCategoryType enum with get and set, passed as int.
		/// </summary>
		public XlCategoryType CategoryType
		{
			get
			{
				try
				{
					return (XlCategoryType)(int)value.GetType().InvokeMember("CategoryType", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("CategoryType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						(int)value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Read-only double; there is no setter, so Left, Top, Width and Height can only be read
		/// through this wrapper.
		/// </summary>
		public double Left
		{
			get
			{
				try
				{
					return (double)value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Read-only double using the exact-double unbox.
		/// </summary>
		public double Top
		{
			get
			{
				try
				{
					return (double)value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Read-only double.
		/// </summary>
		public double Width
		{
			get
			{
				try
				{
					return (double)value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Read-only double, the last of the four position and size readers.
		/// </summary>
		public double Height
		{
			get
			{
				try
				{
					return (double)value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// XlDisplayUnit enum with get and set, passed as int.
		/// </summary>
		public XlDisplayUnit DisplayUnit
		{
			get
			{
				try
				{
					return (XlDisplayUnit)(int)value.GetType().InvokeMember("DisplayUnit", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("DisplayUnit", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						(int)value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Double forwarding. This class does not link it to DisplayUnit; each is its own call.
		/// </summary>
		public double DisplayUnitCustom
		{
			get
			{
				try
				{
					return (double)value.GetType().InvokeMember("DisplayUnitCustom", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("DisplayUnitCustom", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Bool forwarding with get and set, independent here of the DisplayUnitLabel wrapper
		/// below.
		/// </summary>
		public bool HasDisplayUnitLabel
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("HasDisplayUnitLabel", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HasDisplayUnitLabel", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1]
					{
						value
					});
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Returns a new DisplayUnitLabel wrapper per non-null read, or null.
		/// </summary>
		public DisplayUnitLabel DisplayUnitLabel
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("DisplayUnitLabel", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj != null)
					{
						return new DisplayUnitLabel(obj);
					}
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Returns a new ChartBorder wrapper per non-null read, or null, with no setter.
		/// </summary>
		public ChartBorder Border
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("Border", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj != null)
					{
						return new ChartBorder(obj);
					}
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Returns a new ChartFormat wrapper per non-null read, or null.
		/// </summary>
		public ChartFormat Format
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("Format", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj != null)
					{
						return new ChartFormat(obj);
					}
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Unlike Border and Format, the result is returned raw, not wrapped. Callers get the
		/// target's own object and must work with it directly.
		/// </summary>
		public object Application
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj != null)
					{
						return obj;
					}
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Read-only int.
		/// </summary>
		public int Creator
		{
			get
			{
				try
				{
					// The result must be a boxed int; any other boxed type throws
					// InvalidCastException here, outside the reflection catch.
					return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Returned raw like Application, so the caller gets the target's own parent object or
		/// null.
		/// </summary>
		public object Parent
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj != null)
					{
						return obj;
					}
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
