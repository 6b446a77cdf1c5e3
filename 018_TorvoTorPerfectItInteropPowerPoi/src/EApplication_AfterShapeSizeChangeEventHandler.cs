/*
 * Wraps an object that exposes delegate-style members for a shape-size-change callback and
 * forwards each call to the same-named member by reflection InvokeMember. Shape arguments are
 * unwrapped to their inner object before the call, and results are either passed through, cast to
 * the reflection or delegate types, or returned as null. TargetInvocationException is unwrapped so
 * the target's own exception reaches the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class EApplication_AfterShapeSizeChangeEventHandler
	{
		internal object value;

		public EApplication_AfterShapeSizeChangeEventHandler(object value)
		{
			this.value = value;
		}

		[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently" +
			" complete")]
		public object VSTOObject
		{
			get
			{
				return value;
			}
		}

		public void Invoke(
			[In,MarshalAs(UnmanagedType.Struct)] Shape shp)
		{
			object[] paramsArray = new object[1];
			// Passes the Shape wrapper's inner object, not the wrapper, so the target receives the
			// raw object; a null shp throws NullReferenceException here before any call is made.
			paramsArray[0] = shp.value;
			try
			{
				value.GetType().InvokeMember(
					"Invoke",
					BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public void GetObjectData(
			[In,MarshalAs(UnmanagedType.Struct)] SerializationInfo info, 
			[In,MarshalAs(UnmanagedType.Struct)] StreamingContext context)
		{
			object[] paramsArray = new object[2];
			paramsArray[0] = info;
			paramsArray[1] = context;
			try
			{
				value.GetType().InvokeMember(
					"GetObjectData",
					BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public System.Delegate GetInvocationList()
		{
			try
			{
				object ret = value.GetType().InvokeMember(
					"GetInvocationList",
					BindingFlags.InvokeMethod,
					null,
					value,
					null);
				// A null result stays null instead of being cast; a non-null result that is not a
				// Delegate array throws InvalidCastException here.
				if (ret != null)
				{
					// Combine rebuilds one delegate from the list: an empty array yields null, a
					// single entry is returned as that delegate, and two entries d1, d2 give a
					// multicast delegate calling d1 then d2.
					return System.Delegate.Combine((System.Delegate[])ret);
				}
				else
				{
					return null;
				}
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public object DynamicInvoke(
			[In,MarshalAs(UnmanagedType.Struct)] object args)
		{
			object[] paramsArray = new object[1];
			// The argument is placed as the single element of the parameter array, so args reaches
			// the target's DynamicInvoke as one parameter.
			paramsArray[0] = args;
			try
			{
				object ret = value.GetType().InvokeMember(
					"DynamicInvoke",
					BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray);
				if (ret != null)
				{
					return ret;
				}
				else
				{
					return null;
				}
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public object Clone()
		{
			try
			{
				object ret = value.GetType().InvokeMember(
					"Clone",
					BindingFlags.InvokeMethod,
					null,
					value,
					null);
				if (ret != null)
				{
					return ret;
				}
				else
				{
					return null;
				}
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public System.Reflection.MethodInfo Method
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"Method",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						// A non-null result that is not a MethodInfo throws InvalidCastException.
						return (System.Reflection.MethodInfo)ret;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public object Target
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"Target",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						return ret;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

	}
}
