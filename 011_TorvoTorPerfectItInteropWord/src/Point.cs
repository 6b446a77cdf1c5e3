/*
 * Wraps any late-bound object and exposes chart-point members by forwarding each call, by name,
 * through Type.InvokeMember on the object's runtime type, so no compile-time reference to the
 * underlying object model is needed. The only state is the wrapped object stored by the
 * constructor; every member reads it and no member of this class replaces it. Enum arguments and
 * property values are cast to int before the call, and integer results are cast back to the enum
 * type. Results that are themselves objects are wrapped in sibling wrapper types such as
 * ChartBorder or Interior, and a null result comes back as null. When the target member throws,
 * the reflection wrapper exception is dropped and its inner exception is rethrown.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	using System;
	using System.Runtime.InteropServices;
	using System.Reflection;

	
	
	/// <summary>
	/// Nothing is cached: each property read makes a fresh reflective call, so two reads of Border
	/// give two separate ChartBorder instances around whatever the target returned each time.
	/// </summary>
	public class Point
	{
		/// <summary>
		/// Being internal, this field can be reached by other types in the same assembly. It is not
		/// checked for null, so a null here shows up as a NullReferenceException from GetType() on
		/// the first member access, not at construction.
		/// </summary>
		internal object value;

		/// <summary>
		/// Takes any object without checking its type. Whether the object actually has the members
		/// called below is only found out when a member is invoked and the reflective call fails.
		/// </summary>
		public Point(object value) : base()
		{
			this.value = value;
		}

		/// <summary>
		/// Provides direct access to the underlying VSTO type. Do not use - unstable.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
			// Hands back the very reference held in the field, so anything done through it affects
			// the same target that every member of this wrapper calls.
			get { return value; }
        }

		/// <summary>
		/// Like the other parameterless actions below, this passes an empty argument array and
		/// returns whatever the target returns, unwrapped and possibly null.
		/// </summary>
		public object ClearFormats()
		{
			try
			{
				BindingFlags flags = BindingFlags.InvokeMethod;
				object[] args = new object[0];
				// InvokeMember is given only BindingFlags.InvokeMethod and a null binder, so the
				// runtime type of the wrapped object decides how the name is resolved. For a COM
				// object, the call is dispatched by name at run time.
				object result = this.value.GetType().InvokeMember("ClearFormats", flags, null, value, args);
                // The result is passed through as a raw object with no wrapper type, and a null
                // from the target comes back as null.
                if (result != null)
                    return result;
                else
                    return null;
			}
			catch (TargetInvocationException ex)
			{
                // An exception thrown inside the target reaches this code as a
                // TargetInvocationException. Rethrowing InnerException lets callers catch the
                // target's own exception type. Exceptions raised by InvokeMember itself, such as a
                // failed member lookup, are not caught here and propagate unchanged.
                throw ex.InnerException;
			}
		}

		/// <summary>
		/// Point.Copy
		/// </summary>
		public object Copy()
		{
			try
			{
				BindingFlags flags = BindingFlags.InvokeMethod;
				object[] args = new object[0];
				// Same call shape as ClearFormats. Any return value from the target's Copy is
				// handed back raw.
				object result = this.value.GetType().InvokeMember("Copy", flags, null, value, args);
                if (result != null)
                    return result;
                else
                    return null;
			}
			catch (TargetInvocationException ex)
			{
                throw ex.InnerException;
			}
		}

		/// <summary>
		/// Point.Delete
		/// </summary>
		public object Delete()
		{
			try
			{
				BindingFlags flags = BindingFlags.InvokeMethod;
				object[] args = new object[0];
				// The wrapper keeps its reference after this call and nothing marks it as used.
				// Later calls on this instance still go to the same target, and what they do then
				// is up to the target.
				object result = this.value.GetType().InvokeMember("Delete", flags, null, value, args);
                if (result != null)
                    return result;
                else
                    return null;
			}
			catch (TargetInvocationException ex)
			{
                throw ex.InnerException;
			}
		}

		/// <summary>
		/// Point.Paste
		/// </summary>
		public object Paste()
		{
			try
			{
				BindingFlags flags = BindingFlags.InvokeMethod;
				// An empty array, not null, is the argument list, which matches a call with no
				// arguments.
				object[] args = new object[0];
				object result = this.value.GetType().InvokeMember("Paste", flags, null, value, args);
                if (result != null)
                    return result;
                else
                    return null;
			}
			catch (TargetInvocationException ex)
			{
                throw ex.InnerException;
			}
		}
		
		/// <summary>
		/// Point.Select
		/// </summary>
		public object Select()
		{
			try
			{
				BindingFlags flags = BindingFlags.InvokeMethod;
				object[] args = new object[0];
				// Any object the target returns from Select is passed back without wrapping.
				object result = this.value.GetType().InvokeMember("Select", flags, null, value, args);
                if (result != null)
                    return result;
                else
                    return null;
			}
			catch (TargetInvocationException ex)
			{
                throw ex.InnerException;
			}
		}

		/// <summary>
		/// Point.ApplyDataLabels
		/// </summary>
		/// <param name="Type">XlDataLabelsType (in)</param>
		/// <param name="LegendKey">object (in, optional)</param>
		/// <param name="AutoText">object (in, optional)</param>
		/// <param name="HasLeaderLines">object (in, optional)</param>
		/// <param name="ShowSeriesName">object (in, optional)</param>
		/// <param name="ShowCategoryName">object (in, optional)</param>
		/// <param name="ShowValue">object (in, optional)</param>
		/// <param name="ShowPercentage">object (in, optional)</param>
		/// <param name="ShowBubbleSize">object (in, optional)</param>
		/// <param name="Separator">object (in, optional)</param>
		public object ApplyDataLabels(
			[In] [MarshalAs(UnmanagedType.Struct)] XlDataLabelsType Type,
			[In, Optional] [MarshalAs(UnmanagedType.Struct)] object LegendKey,
			[In, Optional] [MarshalAs(UnmanagedType.Struct)] object AutoText,
			[In, Optional] [MarshalAs(UnmanagedType.Struct)] object HasLeaderLines,
			[In, Optional] [MarshalAs(UnmanagedType.Struct)] object ShowSeriesName,
			[In, Optional] [MarshalAs(UnmanagedType.Struct)] object ShowCategoryName,
			[In, Optional] [MarshalAs(UnmanagedType.Struct)] object ShowValue,
			[In, Optional] [MarshalAs(UnmanagedType.Struct)] object ShowPercentage,
			[In, Optional] [MarshalAs(UnmanagedType.Struct)] object ShowBubbleSize,
			[In, Optional] [MarshalAs(UnmanagedType.Struct)] object Separator)
		{
			// InvokeMember without named parameters binds arguments by position. These ten slots
			// must therefore stay in the target member's parameter order, and reordering them
			// would send values to the wrong parameters.
			object[] args = new object[10];
			// The enum is cast to its int value so the target receives a plain integer rather than
			// a value of this library's enum type.
			args[0] = (int)Type;
			// The nine optional arguments are forwarded exactly as the caller's call supplied
			// them. No defaulting or conversion is done in this method.
			args[1] = LegendKey;
			args[2] = AutoText;
			args[3] = HasLeaderLines;
			args[4] = ShowSeriesName;
			args[5] = ShowCategoryName;
			args[6] = ShowValue;
			args[7] = ShowPercentage;
			args[8] = ShowBubbleSize;
			args[9] = Separator;
			try
			{
				BindingFlags flags = BindingFlags.InvokeMethod;
				// The result is returned as an untyped object; unlike Border or Interior, it is
				// not wrapped.
				object result = this.value.GetType().InvokeMember("ApplyDataLabels", flags, null, value, args);
                if (result != null)
                    return result;
                else
                    return null;
			}
			catch (TargetInvocationException ex)
			{
                throw ex.InnerException;
			}
		}

		/// <summary>
		/// Point.PieSliceLocation
		/// </summary>
		/// <param name="loc">XlPieSliceLocation (in)</param>
		/// <param name="Index">XlPieSliceIndex (in)</param>
		public double PieSliceLocation(
			[In] [MarshalAs(UnmanagedType.Struct)] XlPieSliceLocation loc,
			[In] [MarshalAs(UnmanagedType.Struct)] XlPieSliceIndex Index)
		{
			// Both enum arguments are converted to ints and placed in the order loc, then Index,
			// matching the target's positional parameters.
			object[] args = new object[2];
			args[0] = (int)loc;
			args[1] = (int)Index;
			try
			{
				BindingFlags flags = BindingFlags.InvokeMethod;
				// The result is unboxed straight to double. A null return throws
				// NullReferenceException, and a boxed value of another type, such as Int32, throws
				// InvalidCastException. Neither exception is caught by the handler below, because
				// only TargetInvocationException is caught.
				return (double)this.value.GetType().InvokeMember("PieSliceLocation", flags, null, value, args);
			}
			catch (TargetInvocationException ex)
			{
                throw ex.InnerException;
			}
		}

		/// <summary>
		/// Point.Parent
		/// </summary>
		public object Parent
		{
			get
			{
				try
				{
					// GetProperty with a null argument array reads the property with no index
					// arguments. This is the form every getter in this class uses.
					BindingFlags flags = BindingFlags.GetProperty;
                    object result = this.value.GetType().InvokeMember(
						"Parent",
						flags,
						null,
						this.value,
						null
					);
                    // Parent is returned raw rather than wrapped, so callers receive the
                    // underlying object and must know its type themselves.
                    if (result != null)
                        return result;
                    else
                        return null;
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.Border
		/// </summary>
		public ChartBorder Border
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
                    object result = this.value.GetType().InvokeMember(
						"Border",
						flags,
						null,
						this.value,
						null
					);
                    // A non-null result is wrapped in a new ChartBorder that holds the returned
                    // object. No wrapper is kept on this instance, so each read builds a new one.
                    if (result != null)
                        return new ChartBorder(result);
                    else
                        return null;
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.DataLabel
		/// </summary>
		public DataLabel DataLabel
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
                    object result = this.value.GetType().InvokeMember(
						"DataLabel",
						flags,
						null,
						this.value,
						null
					);
                    // A null from the target stays null instead of producing a wrapper around
                    // nothing, so callers must check the result before using it.
                    if (result != null)
                        return new DataLabel(result);
                    else
                        return null;
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.Explosion
		/// </summary>
		public int Explosion
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// Unboxing requires the target to return a boxed Int32 exactly. A boxed short
					// or double would throw InvalidCastException here rather than being converted.
					return (int)this.value.GetType().InvokeMember(
						"Explosion",
						flags,
						null,
						this.value,
						null
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
			// Each setter packs the single new value into a one-element array, which is the form
			// SetProperty expects for a plain property assignment.
			set
			{
				try
				{
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					// Inside a setter, value is the accessor's implicit parameter and shadows the
					// field. That is why the wrapped object is reached as this.value in the call
					// below.
					args[0] = value;
					this.value.GetType().InvokeMember(
						"Explosion",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.HasDataLabel
		/// </summary>
		public bool HasDataLabel
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// The boolean cast is an unbox, so the target must hand back a boxed Boolean.
					// Any other boxed type, such as an integer flag, throws InvalidCastException.
					return (bool)this.value.GetType().InvokeMember(
						"HasDataLabel",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					// The new bool is boxed and sent as is. No conversion to another truth
					// representation happens in this wrapper.
					args[0] = value;
					this.value.GetType().InvokeMember(
						"HasDataLabel",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.Interior
		/// </summary>
		public Interior Interior
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
                    object result = this.value.GetType().InvokeMember(
						"Interior",
						flags,
						null,
						this.value,
						null
					);
                    // A non-null Interior result gets its own new wrapper on every read, following
                    // the same rule as Border and DataLabel.
                    if (result != null)
                        return new Interior(result);
                    else
                        return null;
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.InvertIfNegative
		/// </summary>
		public bool InvertIfNegative
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// Read with the same exact-Boolean unbox as HasDataLabel, so the same
					// InvalidCastException risk applies.
					return (bool)this.value.GetType().InvokeMember(
						"InvertIfNegative",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					args[0] = value;
					this.value.GetType().InvokeMember(
						"InvertIfNegative",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.MarkerBackgroundColor
		/// </summary>
		public int MarkerBackgroundColor
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// The colour is exposed as a plain int with no range check in either
					// direction. Whatever integer the target holds is returned as is.
					return (int)this.value.GetType().InvokeMember(
						"MarkerBackgroundColor",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					// The int is sent unchanged. Any validation of the colour value is left
					// entirely to the target.
					args[0] = value;
					this.value.GetType().InvokeMember(
						"MarkerBackgroundColor",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.MarkerBackgroundColorIndex
		/// </summary>
		public XlColorIndex MarkerBackgroundColorIndex
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// The result is first unboxed to int, then converted to the enum. The
					// conversion does not check membership, so a number the enum does not name
					// still comes back as an XlColorIndex holding that raw number.
					return (XlColorIndex)(int)this.value.GetType().InvokeMember(
						"MarkerBackgroundColorIndex",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					// Only the enum's numeric value crosses the call. Any int cast to XlColorIndex
					// by a caller is sent on unchecked.
					args[0] = (int)value;
					this.value.GetType().InvokeMember(
						"MarkerBackgroundColorIndex",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.MarkerForegroundColor
		/// </summary>
		public int MarkerForegroundColor
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// The same unboxing rule applies as for MarkerBackgroundColor, and the value
					// must come back as a boxed Int32.
					return (int)this.value.GetType().InvokeMember(
						"MarkerForegroundColor",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					args[0] = value;
					this.value.GetType().InvokeMember(
						"MarkerForegroundColor",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.MarkerForegroundColorIndex
		/// </summary>
		public XlColorIndex MarkerForegroundColorIndex
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// As with MarkerBackgroundColorIndex, the int-to-enum conversion does not
					// validate, so unnamed values pass through.
					return (XlColorIndex)(int)this.value.GetType().InvokeMember(
						"MarkerForegroundColorIndex",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					// The numeric value of the enum is sent, mirroring the getter's int round
					// trip.
					args[0] = (int)value;
					this.value.GetType().InvokeMember(
						"MarkerForegroundColorIndex",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.MarkerSize
		/// </summary>
		public int MarkerSize
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// A marker size is returned as whatever integer the target reports; this class
					// applies no bounds.
					return (int)this.value.GetType().InvokeMember(
						"MarkerSize",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					// An out-of-range size is not rejected here. Any failure comes from the target
					// and arrives through the catch below as the target's own exception.
					args[0] = value;
					this.value.GetType().InvokeMember(
						"MarkerSize",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.MarkerStyle
		/// </summary>
		public XlMarkerStyle MarkerStyle
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// Marker style travels as an int in both directions and is converted to
					// XlMarkerStyle without a check that the number names a member.
					return (XlMarkerStyle)(int)this.value.GetType().InvokeMember(
						"MarkerStyle",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					// The enum is converted to int before boxing, so the target never sees this
					// library's enum type.
					args[0] = (int)value;
					this.value.GetType().InvokeMember(
						"MarkerStyle",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.PictureType
		/// </summary>
		public XlChartPictureType PictureType
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// The getter uses the same int-then-enum conversion as the other enum
					// properties, so an unknown number becomes an unnamed XlChartPictureType
					// value.
					return (XlChartPictureType)(int)this.value.GetType().InvokeMember(
						"PictureType",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					// The enum value is sent as a plain integer, consistent with every other enum
					// setter in this class.
					args[0] = (int)value;
					this.value.GetType().InvokeMember(
						"PictureType",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.PictureUnit
		/// </summary>
		public double PictureUnit
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// The result is unboxed as double, so the target must return a boxed Double.
					// An integer-typed result would throw InvalidCastException.
					return (double)this.value.GetType().InvokeMember(
						"PictureUnit",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					// The double is boxed and sent without rounding or range checks.
					args[0] = value;
					this.value.GetType().InvokeMember(
						"PictureUnit",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.ApplyPictToSides
		/// </summary>
		public bool ApplyPictToSides
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// Like the other flag properties, this reads an exact boxed Boolean from the
					// target.
					return (bool)this.value.GetType().InvokeMember(
						"ApplyPictToSides",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					// The flag is forwarded directly. Setting it does not touch ApplyPictToFront
					// or ApplyPictToEnd in this wrapper.
					args[0] = value;
					this.value.GetType().InvokeMember(
						"ApplyPictToSides",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.ApplyPictToFront
		/// </summary>
		public bool ApplyPictToFront
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// This reads independently of the two sibling ApplyPict flags. Each is its own
					// reflective property read.
					return (bool)this.value.GetType().InvokeMember(
						"ApplyPictToFront",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					args[0] = value;
					this.value.GetType().InvokeMember(
						"ApplyPictToFront",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.ApplyPictToEnd
		/// </summary>
		public bool ApplyPictToEnd
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// This is the third of the picture-placement flags and follows the same
					// exact-Boolean unbox.
					return (bool)this.value.GetType().InvokeMember(
						"ApplyPictToEnd",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					args[0] = value;
					this.value.GetType().InvokeMember(
						"ApplyPictToEnd",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.Shadow
		/// </summary>
		public bool Shadow
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// Each read goes back to the target, so a change made elsewhere is visible on
					// the next read.
					return (bool)this.value.GetType().InvokeMember(
						"Shadow",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					args[0] = value;
					this.value.GetType().InvokeMember(
						"Shadow",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.SecondaryPlot
		/// </summary>
		public bool SecondaryPlot
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// This uses the same exact-Boolean unbox as the other flag properties.
					return (bool)this.value.GetType().InvokeMember(
						"SecondaryPlot",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					// The flag is sent as a boxed bool. Whether the target accepts it for this
					// point is decided by the target, and a refusal surfaces as its own exception.
					args[0] = value;
					this.value.GetType().InvokeMember(
						"SecondaryPlot",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.Fill
		/// </summary>
		public ChartFillFormat Fill
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
                    object result = this.value.GetType().InvokeMember(
						"Fill",
						flags,
						null,
						this.value,
						null
					);
                    // A new ChartFillFormat wraps each non-null result; null is returned when the
                    // target gives null.
                    if (result != null)
                        return new ChartFillFormat(result);
                    else
                        return null;
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.Has3DEffect
		/// </summary>
		public bool Has3DEffect
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// This is read through the same exact-Boolean unbox as the other flags.
					return (bool)this.value.GetType().InvokeMember(
						"Has3DEffect",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					args[0] = value;
					this.value.GetType().InvokeMember(
						"Has3DEffect",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.Format
		/// </summary>
		public ChartFormat Format
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
                    object result = this.value.GetType().InvokeMember(
						"Format",
						flags,
						null,
						this.value,
						null
					);
                    // The format object is wrapped in a new ChartFormat on every read and is not
                    // cached on this instance.
                    if (result != null)
                        return new ChartFormat(result);
                    else
                        return null;
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.Application
		/// </summary>
		public object Application
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
                    object result = this.value.GetType().InvokeMember(
						"Application",
						flags,
						null,
						this.value,
						null
					);
                    // Like Parent, this is returned raw, untyped and unwrapped.
                    if (result != null)
                        return result;
                    else
                        return null;
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.Creator
		/// </summary>
		public int Creator
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// This is read-only here: there is no setter, so the value can only be read
					// through this class.
					return (int)this.value.GetType().InvokeMember(
						"Creator",
						flags,
						null,
						this.value,
						null
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.PictureUnit2
		/// </summary>
		public double PictureUnit2
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// This is kept separate from PictureUnit. Each is its own named property on
					// the target, with the same exact-double unbox.
					return (double)this.value.GetType().InvokeMember(
						"PictureUnit2",
						flags,
						null,
						this.value,
						null
					);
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
					BindingFlags flags = BindingFlags.SetProperty;
					object[] args = new object[1];
					// The double is boxed and forwarded unchanged, as in the PictureUnit setter.
					args[0] = value;
					this.value.GetType().InvokeMember(
						"PictureUnit2",
						flags,
						null,
						this.value,
						args
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.Height
		/// </summary>
		public double Height
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// No setter is exposed, so the size and position values of this point can only
					// be read through this wrapper.
					return (double)this.value.GetType().InvokeMember(
						"Height",
						flags,
						null,
						this.value,
						null
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.Width
		/// </summary>
		public double Width
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// This follows the same exact-double unbox as Height; an integer-typed result
					// would throw InvalidCastException.
					return (double)this.value.GetType().InvokeMember(
						"Width",
						flags,
						null,
						this.value,
						null
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.Top
		/// </summary>
		public double Top
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// The value is read fresh from the target on each access, so it reflects the
					// target's current layout.
					return (double)this.value.GetType().InvokeMember(
						"Top",
						flags,
						null,
						this.value,
						null
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.Left
		/// </summary>
		public double Left
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
					// This is read-only and uses the same double unbox as Top, Height and Width.
					return (double)this.value.GetType().InvokeMember(
						"Left",
						flags,
						null,
						this.value,
						null
					);
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Point.Name
		/// </summary>
		public string Name
		{
			get
			{
				try
				{
					BindingFlags flags = BindingFlags.GetProperty;
                    object result = this.value.GetType().InvokeMember(
						"Name",
						flags,
						null,
						this.value,
						null
					);
                    // A non-string result throws InvalidCastException at this cast, while a null
                    // result is returned as null.
                    if (result != null)
                        return (string)result;
                    else
                        return null;
				}
				catch(TargetInvocationException ex)
				{
                    throw ex.InnerException;
				}
			}
		}
	}
}
