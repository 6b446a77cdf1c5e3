/*
 * Wraps a legend key held as a late-bound object and reaches all its members by name through
 * `Type.InvokeMember`: formatting actions; border, interior and fill objects; marker colours, size
 * and style; picture settings; and read-only geometry. Results come back in one of three forms:
 * the raw object, a value unboxed to `int`, `double` or `bool` (enum-typed members converted
 * through `int`), or a new wrapper class around a non-null returned object. Setters box the
 * incoming value into a one-element argument array, casting enum values to `int` first. Each
 * member unwraps `TargetInvocationException` and rethrows its inner exception, so callers deal
 * with the wrapped object's own errors.
 */
using System;
using System.Runtime.CompilerServices;
using TorvoTor.PerfectIt.Interop;
using System.Reflection;
using static System.Collections.Specialized.BitVector32;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class LegendKey
	{
		/// <summary>
		/// `LegendEntry.LegendKey` constructs this class only around a non-null result. The public
		/// constructor still accepts null, after which every member throws `NullReferenceException`
		/// at `value.GetType()`.
		/// </summary>
		internal object value;

		public LegendKey(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Exposes the raw key object so callers can invoke members not forwarded here. It is
		/// marked `Obsolete`, so every use produces a compiler warning.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject => this.value;

		public object ClearFormats()
		{
			try
			{
				// `ClearFormats`, `Delete` and `Select` all pass a null argument array, meaning a
				// call with no arguments. Each returns the remote result unchanged, since
				// `default(object)` is null.
				var obj = value.GetType().InvokeMember("ClearFormats", BindingFlags.InvokeMethod, null, value, null);
				return obj == null ? default(object) : obj;
			}
			catch (TargetInvocationException e)
			{
				// Rethrows the exception raised by the invoked member. Exceptions that reflection
				// raises itself are not `TargetInvocationException` and pass straight through.
				throw e.InnerException;
			}
		}

		public object Delete()
		{
			try
			{
				var obj = value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
				return obj == null ? default(object) : obj;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public object Select()
		{
			try
			{
				var obj = value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, value, null);
				return obj == null ? default(object) : obj;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public object Parent
		{
			get
			{
				try
				{
					var obj = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
					return obj == null ? default(object) : obj;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public ChartBorder Border
		{
			get
			{
				try
				{
					var obj = value.GetType().InvokeMember("Border", BindingFlags.GetProperty, null, value, null);
					// A null `Border` result returns null instead of a `ChartBorder` around null.
					// Otherwise each read builds a fresh wrapper.
					return obj == null ? default(ChartBorder) : new ChartBorder(obj);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public Interior Interior
		{
			get
			{
				try
				{
					var obj = value.GetType().InvokeMember("Interior", BindingFlags.GetProperty, null, value, null);
					return obj == null ? default(Interior) : new Interior(obj);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public ChartFillFormat Fill
		{
			get
			{
				try
				{
					var obj = value.GetType().InvokeMember("Fill", BindingFlags.GetProperty, null, value, null);
					return obj == null ? default(ChartFillFormat) : new ChartFillFormat(obj);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public bool InvertIfNegative
		{
			get
			{
				try
				{
					// Unboxed as `bool`, so a null result throws `NullReferenceException` rather
					// than reading as false.
					return (bool)value.GetType().InvokeMember("InvertIfNegative", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					this.value.GetType().InvokeMember("InvertIfNegative", BindingFlags.SetProperty, null, this.value, new object[]
					{
						value
					});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int MarkerBackgroundColor
		{
			get
			{
				try
				{
					// The colour comes back as a boxed `int` and is returned unchanged. This class
					// does no colour conversion, so the number means whatever the wrapped object
					// uses.
					return (int)value.GetType().InvokeMember("MarkerBackgroundColor", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					this.value.GetType().InvokeMember("MarkerBackgroundColor", BindingFlags.SetProperty, null, this.value, new object[]
					{
						value
					});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public XlColorIndex MarkerBackgroundColorIndex
		{
			get
			{
				try
				{
					// Unboxed to `int` and then cast to `XlColorIndex`. An integer with no named
					// member still converts without error, so callers may see values outside the
					// enum's declared names.
					return (XlColorIndex)(int)value.GetType().InvokeMember("MarkerBackgroundColorIndex", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					// The enum is cast to `int` before boxing, so the remote setter receives an
					// integer rather than the managed enum type. An enum value with underlying
					// value n is sent as boxed `int` n.
					this.value.GetType().InvokeMember("MarkerBackgroundColorIndex", BindingFlags.SetProperty, null, this.value, new object[]
					{
						(int)value
					});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int MarkerForegroundColor
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("MarkerForegroundColor", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					// `this.value` names the wrapped key, and bare `value` is the setter's `int`
					// argument, boxed into the single-element array.
					this.value.GetType().InvokeMember("MarkerForegroundColor", BindingFlags.SetProperty, null, this.value, new object[]
					{
						value
					});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public XlColorIndex MarkerForegroundColorIndex
		{
			get
			{
				try
				{
					return (XlColorIndex)(int)value.GetType().InvokeMember("MarkerForegroundColorIndex", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					this.value.GetType().InvokeMember("MarkerForegroundColorIndex", BindingFlags.SetProperty, null, this.value, new object[]
					{
						(int)value
					});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int MarkerSize
		{
			get
			{
				try
				{
					// No range is enforced locally. Any `int` is forwarded, and validation, if
					// any, belongs to the wrapped object.
					return (int)value.GetType().InvokeMember("MarkerSize", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					this.value.GetType().InvokeMember("MarkerSize", BindingFlags.SetProperty, null, this.value, new object[]
					{
						value
					});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public XlMarkerStyle MarkerStyle
		{
			get
			{
				try
				{
					// Same `int`-then-enum conversion as the colour index properties, and the
					// setter below reverses it with an explicit `int` cast.
					return (XlMarkerStyle)(int)value.GetType().InvokeMember("MarkerStyle", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					this.value.GetType().InvokeMember("MarkerStyle", BindingFlags.SetProperty, null, this.value, new object[]
					{
						(int)value
					});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int PictureType
		{
			get
			{
				try
				{
					// Read and written as a plain `int` rather than an enum, so callers pass raw
					// numbers.
					return (int)value.GetType().InvokeMember("PictureType", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					this.value.GetType().InvokeMember("PictureType", BindingFlags.SetProperty, null, this.value, new object[]
					{
						value
					});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public bool Smooth
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("Smooth", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					this.value.GetType().InvokeMember("Smooth", BindingFlags.SetProperty, null, this.value, new object[]
					{
						value
					});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public double Left
		{
			get
			{
				try
				{
					// Geometry is read-only here, as in `LegendEntry`. Each getter unboxes an
					// exact `double`, so a boxed `int` result raises `InvalidCastException`.
					return (double)value.GetType().InvokeMember("Left", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public double Top
		{
			get
			{
				try
				{
					return (double)value.GetType().InvokeMember("Top", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public double Width
		{
			get
			{
				try
				{
					return (double)value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public double Height
		{
			get
			{
				try
				{
					return (double)value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public bool Shadow
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("Shadow", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					this.value.GetType().InvokeMember("Shadow", BindingFlags.SetProperty, null, this.value, new object[]
					{
						value
					});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public ChartFormat Format
		{
			get
			{
				try
				{
					var obj = value.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, value, null);
					return obj == null ? default(ChartFormat) : new ChartFormat(obj);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int Creator
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public double PictureUnit2
		{
			get
			{
				try
				{
					// `PictureUnit2` is a `double` while `PictureUnit` below is an `int`. They are
					// separate remote members, each unboxed with its own exact type, so a `double`
					// passed to `PictureUnit`'s setter needs an explicit cast to compile.
					return (double)value.GetType().InvokeMember("PictureUnit2", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					this.value.GetType().InvokeMember("PictureUnit2", BindingFlags.SetProperty, null, this.value, new object[]
					{
						value
					});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public Application Application
		{
			get
			{
				try
				{
					var obj = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
					// Each read wraps the returned object in a new `Application`, so two reads
					// give different wrapper instances even over the same object.
					return obj == null ? default(Application) : new Application(obj);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int PictureUnit
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("PictureUnit", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					// The `int` is boxed and forwarded as the only argument of the property set,
					// and nothing here limits its range.
					this.value.GetType().InvokeMember("PictureUnit", BindingFlags.SetProperty, null, this.value, new object[]
					{
						value
					});
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
	}
}
