/*
 * Wraps a chart legend that is held only as `object` and reaches each of its members by name
 * through `Type.InvokeMember`. Each member builds an argument array, names the remote member as a
 * string, and then does one of three things with the result: returns it raw, unboxes it to a
 * primitive or enum, or wraps a non-null result in another wrapper class such as `ChartFont` or
 * `Interior`. Every member catches `TargetInvocationException` and rethrows its inner exception,
 * so callers see the error raised by the wrapped object rather than the reflection layer. The
 * class keeps no state beyond the single wrapped reference and imposes no call order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TorvoTor.PerfectIt.Interop;
using System.Reflection;
using static System.Collections.Specialized.BitVector32;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class Legend
	{
		/// <summary>
		/// The wrapped late-bound object, set once by the constructor and read by every member.
		/// Nothing checks it for null, so a null here makes each member throw
		/// `NullReferenceException` at `value.GetType()`.
		/// </summary>
		internal object value;

		public Legend(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Hands out the wrapped reference itself, so callers can reach members this class does not
		/// forward. The `Obsolete` attribute makes each use raise a compiler warning.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject => this.value;

		public object Select()
		{
			// Only `TargetInvocationException` is caught. Exceptions that reflection raises
			// itself, outside the invoked member, pass through uncaught and unchanged.
			try
			{
				var obj = value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, value, null);
				// For `object` results this conditional returns `obj` either way, because
				// `default(object)` is null.
				return obj == null ? default(object) : obj;
			}
			catch (TargetInvocationException e)
			{
				// Reflection wraps anything thrown by the invoked member in
				// `TargetInvocationException`. Rethrowing `InnerException` hands callers the
				// exception type the wrapped object actually raised.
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

		/// <summary>
		/// `Optional` lets callers omit `Index`. Whatever value arrives travels as the single
		/// element of the argument array below.
		/// </summary>
		public object LegendEntries(
			[Optional, MarshalAs(UnmanagedType.Struct), In] object Index)
		{
			var array = new object[]
			{
				Index
			};

			try
			{
				var obj = value.GetType().InvokeMember("LegendEntries", BindingFlags.InvokeMethod, null, value, array);
				// The result is returned raw, not wrapped in the `LegendEntries` class as `Border`
				// or `Font` wrap theirs. A caller wanting the typed view must construct it from
				// this object.
				return obj == null ? default(object) : obj;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public object Clear()
		{
			try
			{
				var obj = value.GetType().InvokeMember("Clear", BindingFlags.InvokeMethod, null, value, null);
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

		public string Name
		{
			get
			{
				try
				{
					var obj = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);
					// The cast expects a string. A non-null result of any other type raises
					// `InvalidCastException`, which the catch below does not handle.
					return obj == null ? default(string) : (string)obj;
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
					// A null result gives a null `ChartBorder` rather than a wrapper around null,
					// so callers test the property itself for null. Each non-null read builds a
					// new wrapper, so two reads never return the same instance.
					return obj == null ? default(ChartBorder) : new ChartBorder(obj);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public ChartFont Font
		{
			get
			{
				try
				{
					var obj = value.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, value, null);
					return obj == null ? default(ChartFont) : new ChartFont(obj);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public XlLegendPosition Position
		{
			get
			{
				try
				{
					// The result is unboxed as `int` and then converted to the enum, so it must
					// arrive as a boxed `int`. Any integer passes, including one with no named
					// `XlLegendPosition` member, and a null result throws `NullReferenceException`
					// on unboxing.
					return (XlLegendPosition)(int)value.GetType().InvokeMember("Position", BindingFlags.GetProperty, null, value, null);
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
					// Inside a setter, bare `value` is the incoming argument, so `this.value` is
					// needed to reach the wrapped object. The enum is cast to `int` so the remote
					// side receives a plain integer.
					this.value.GetType().InvokeMember("Position", BindingFlags.SetProperty, null, this.value, new object[]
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

		public double Height
		{
			get
			{
				try
				{
					// Unboxing needs an exact boxed `double`: a boxed `12` (`int`) would raise
					// `InvalidCastException` instead of widening, while a boxed `12.0` succeeds.
					return (double)value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("Height", BindingFlags.SetProperty, null, this.value, new object[]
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

		public double Left
		{
			get
			{
				try
				{
					return (double)value.GetType().InvokeMember("Left", BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("Left", BindingFlags.SetProperty, null, this.value, new object[]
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

			set
			{
				try
				{
					this.value.GetType().InvokeMember("Top", BindingFlags.SetProperty, null, this.value, new object[]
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

			set
			{
				try
				{
					this.value.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, this.value, new object[]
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

		public object AutoScaleFont
		{
			get
			{
				try
				{
					// Typed as `object` in both directions, so no conversion happens. The setter
					// forwards whatever the caller supplies and the getter returns whatever comes
					// back.
					var obj = value.GetType().InvokeMember("AutoScaleFont", BindingFlags.GetProperty, null, value, null);
					return obj == null ? default(object) : obj;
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
					this.value.GetType().InvokeMember("AutoScaleFont", BindingFlags.SetProperty, null, this.value, new object[]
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

		public bool IncludeInLayout
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("IncludeInLayout", BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("IncludeInLayout", BindingFlags.SetProperty, null, this.value, new object[]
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

		public Application Application
		{
			get
			{
				try
				{
					var obj = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
					return obj == null ? default(Application) : new Application(obj);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
	}
}
