/*
 * Wraps a legend's entry collection held as a late-bound object, forwarding indexed lookup, count
 * and parent members by name through `Type.InvokeMember`. Lookups return `LegendEntry` wrappers,
 * or null when the remote call yields null. Errors raised by the wrapped object reach callers
 * unwrapped from `TargetInvocationException`.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TorvoTor.PerfectIt.Interop;
using System.Reflection;
using static System.Collections.Specialized.BitVector32;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class LegendEntries
	{
		internal object value;

		public LegendEntries(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject => this.value;

		public LegendEntry Item(
			[In, MarshalAs(UnmanagedType.Struct)] object Index)
		{
			// `Index` is passed through untouched with no local range check, so `Item(1)` sends
			// the one-element array `{1}` and range checking is left to the wrapped object.
			var array = new object[]
			{
				Index
			};

			try
			{
				var obj = value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, array);
				return obj == null ? default(LegendEntry) : new LegendEntry(obj);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public LegendEntry _Default(
			[In, MarshalAs(UnmanagedType.Struct)] object Index)
		{
			var array = new object[]
			{
				Index
			};

			try
			{
				// Same forwarding as `Item`, but under the remote member name `_Default`. A
				// non-null result is wrapped in a fresh `LegendEntry`.
				var obj = value.GetType().InvokeMember("_Default", BindingFlags.InvokeMethod, null, value, array);
				return obj == null ? default(LegendEntry) : new LegendEntry(obj);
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

		public int Count
		{
			get
			{
				try
				{
					// Unboxed directly as `int`, so a null or differently typed result throws
					// instead of reading as zero.
					return (int)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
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
