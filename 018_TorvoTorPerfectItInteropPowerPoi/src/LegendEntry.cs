/*
 * Wraps a single legend entry held as a late-bound object and forwards its members by name through
 * `Type.InvokeMember`. `Font`, `LegendKey`, `Format` and `Application` results are wrapped in
 * their own classes, while `Parent`, `AutoScaleFont` and the action methods return the raw object.
 * Unlike `Legend`, the position and size properties here expose only getters, so this class offers
 * no way to move or resize an entry. Errors from the wrapped object are rethrown as the inner
 * exception of `TargetInvocationException`.
 */
using System;
using System.Runtime.CompilerServices;
using TorvoTor.PerfectIt.Interop;
using System.Reflection;
using static System.Collections.Specialized.BitVector32;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class LegendEntry
	{
		/// <summary>
		/// The wrapped entry object, read by every member. `LegendEntries.Item` and `_Default`
		/// construct this class around their non-null results.
		/// </summary>
		internal object value;

		public LegendEntry(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject => this.value;

		public object Delete()
		{
			try
			{
				// `Delete` takes no arguments, so a null argument array is passed, and the remote
				// return value is handed back as is.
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

		public int Index
		{
			get
			{
				try
				{
					// `Index` is read as a boxed `int`. A non-`int` result raises
					// `InvalidCastException`, which the catch below does not handle.
					return (int)value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public LegendKey LegendKey
		{
			get
			{
				try
				{
					var obj = value.GetType().InvokeMember("LegendKey", BindingFlags.GetProperty, null, value, null);
					// A non-null result is wrapped in a new `LegendKey`, and a null result yields
					// a null `LegendKey`.
					return obj == null ? default(LegendKey) : new LegendKey(obj);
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
					// `this.value` is the wrapped entry, while bare `value` inside the setter is
					// the caller's new setting.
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

		public double Left
		{
			get
			{
				try
				{
					// Read-only here. The getter unboxes an exact `double`, so a boxed integer
					// from the remote side would throw rather than widen.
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
					// Each read constructs a new `Application` wrapper around the returned object.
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
