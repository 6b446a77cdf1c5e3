/*
 * Wraps a chart axes collection that is held as a plain object and reached only by late binding.
 * Each member except the constructor and VSTOObject calls InvokeMember with its own name on that
 * object and converts the result. Object results become Axis or Application wrappers, or stay raw
 * for Parent. The held object is the only state, and it must be non-null, since every call begins
 * with value.GetType().
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class Axes
	{
		/// <summary>
		/// Host object that every call is dispatched to; it is internal, so code in the same
		/// assembly can reach it directly.
		/// </summary>
		internal object value;
		public Axes(object value)
		{
			this.value = value;
		}
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")] public object VSTOObject { get { return value; } }
		/// <summary>
		/// Both arguments go in position order as their underlying ints; for example, underlying
		/// values 1 and 2 give args {1, 2}.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.PowerPoint.Axis Item([In][MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.PowerPoint.XlAxisType Type, [In][MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.PowerPoint.XlAxisGroup AxisGroup)
		{
			object[] args = new object[2];
			args[0] = (int)Type;
			args[1] = (int)AxisGroup;
			try
			{
				object retVal = value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, value, args);
				// A null result stays null instead of being wrapped, because an Axis around null
				// would throw NullReferenceException on its first member call.
				if (retVal != null)  return new TorvoTor.PerfectIt.Interop.PowerPoint.Axis(retVal);
				else return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				// Only the reflection wrapper is stripped; other exceptions pass through
				// unchanged.
				throw ex.InnerException;
			}
		}
		/// <summary>
		/// Same two-argument call as Item, sent under the name _Default.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.PowerPoint.Axis _Default([In][MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.PowerPoint.XlAxisType Type, [In][MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.PowerPoint.XlAxisGroup AxisGroup)
		{
			object[] args = new object[2];
			args[0] = (int)Type;
			args[1] = (int)AxisGroup;
			try
			{
				object retVal = value.GetType().InvokeMember("_Default", BindingFlags.InvokeMethod, null, value, args);
				if (retVal != null)  return new TorvoTor.PerfectIt.Interop.PowerPoint.Axis(retVal);
				else return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		public int Count
		{
			get
			{
				try
				{
					// The unboxing cast needs the result to be a boxed int exactly; anything else
					// throws InvalidCastException.
					return (int)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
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
					return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public object Parent
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
					if (retVal != null)  return retVal;
					else return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.Application Application
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
					if (retVal != null)  return new TorvoTor.PerfectIt.Interop.PowerPoint.Application(retVal);
					else return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
