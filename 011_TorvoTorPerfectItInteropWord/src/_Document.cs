/*
 * Wraps two late-bound objects in typed classes and forwards every member to the wrapped object by
 * name through Type.InvokeMember. A TargetInvocationException from the call is unwrapped, so
 * callers see the exception that the target itself threw. Arguments that are themselves wrappers,
 * such as ContentControl and Range, are unwrapped to their inner value before dispatch. The two
 * classes share no state; each holds one wrapped object, set in its constructor.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
#pragma warning disable 1591

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Typed facade over an object whose runtime type must expose members named Invoke,
	/// GetObjectData, GetInvocationList, DynamicInvoke, Clone, Method and Target; a missing member
	/// surfaces as a reflection exception from InvokeMember.
	/// </summary>
	public class DocumentEvents2_ContentControlBeforeContentUpdateEventHandler
	{
		/// <summary>
		/// Every member dispatches through value.GetType(), so a null value makes each call throw
		/// NullReferenceException before any reflection happens.
		/// </summary>
		internal object value;

		public DocumentEvents2_ContentControlBeforeContentUpdateEventHandler(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject
		{
			get { return value; }
		}

		public void Invoke
		(
			[In, MarshalAs(UnmanagedType.Struct)] ContentControl ContentControl,
			[In, Out, MarshalAs(UnmanagedType.Struct)] ref string Content 		)
		{
			// The inner value of the wrapper goes to the target, not the wrapper itself; a null
			// ContentControl throws NullReferenceException here, before the handler runs.
			object[] paramsArray = { ContentControl.value, Content };

			try
			{
				// A null binder selects the default binder, which matches the target's overload
				// against the runtime types of paramsArray.
				value.GetType().InvokeMember(
					"Invoke",
					BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray,
					null,
					null,
					null);
				// Reflection writes by-ref results back into the argument array, so the caller's
				// Content only changes through this copy; if the handler sets the content to "x",
				// paramsArray[1] holds "x" and so does Content.
				Content = (string)paramsArray[1];
			}
			catch (TargetInvocationException e)
			{
				// Rethrowing the inner exception makes the handler's own error reach the caller
				// instead of the reflection wrapper.
				throw e.InnerException;
			}
		}

		public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] global::System.Runtime.Serialization.SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] global::System.Runtime.Serialization.StreamingContext context)
		{
			// StreamingContext is a struct, so it is boxed into the array and the target receives
			// a copy.
			object[] paramsArray = { info, context };

			try
			{
				value.GetType().InvokeMember(
					"GetObjectData",
					BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray,
					null,
					null,
					null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public global::System.Delegate GetInvocationList()
		{
			try
			{
				object retVal = value.GetType().InvokeMember(
					"GetInvocationList",
					BindingFlags.InvokeMethod,
					null,
					value,
					null,
					null,
					null,
					null);

				// A non-null result that is not a Delegate or Delegate array makes this cast throw
				// InvalidCastException. That exception is not unwrapped because it is raised here,
				// not inside the handler.
				if (retVal != null)
				{
					global::System.Delegate[] list = retVal as global::System.Delegate[];
					// An array result is folded by Delegate.Combine into one multicast delegate,
					// so three handlers come back as a single delegate; an empty array combines to
					// null.
					return list != null ? global::System.Delegate.Combine(list) : (global::System.Delegate)retVal;
				}
				else
				{
					return null;
				}
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args)
		{
			// args is placed in a one-element array, so the target's DynamicInvoke receives it as
			// its single argument.
			object[] paramsArray = { args };

			try
			{
				object retVal = value.GetType().InvokeMember(
					"DynamicInvoke",
					BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray,
					null,
					null,
					null);

				if (retVal != null)
				{
					return retVal;
				}
				else
				{
					return null;
				}
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public object Clone()
		{
			try
			{
				object retVal = value.GetType().InvokeMember(
					"Clone",
					BindingFlags.InvokeMethod,
					null,
					value,
					null,
					null,
					null,
					null);

				if (retVal != null)
				{
					return retVal;
				}
				else
				{
					return null;
				}
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public global::System.Reflection.MethodInfo Method
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember(
					"Method",
					BindingFlags.GetProperty,
					null,
					value,
					null,
					null,
					null,
					null);

                    if (retVal != null)
                    {
                        // A non-null result that is not a MethodInfo throws InvalidCastException
                        // here, outside the try's unwrapping.
                        return (global::System.Reflection.MethodInfo)retVal;
                    }
                    else
                    {
                        return null;
                    }
				}
				catch (TargetInvocationException e)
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
					object retVal = value.GetType().InvokeMember(
					"Target",
					BindingFlags.GetProperty,
					null,
					value,
					null,
					null,
					null,
					null);

					if (retVal != null)
					{
						return retVal;
					}
					else
					{
						return null;
					}
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
	}

	/// <summary>
	/// Same forwarding pattern as the class above, but its Invoke takes a range and four strings
	/// and returns nothing through its parameters.
	/// </summary>
	public class DocumentEvents2_BuildingBlockInsertEventHandler
	{
		internal object value;

		public DocumentEvents2_BuildingBlockInsertEventHandler(object value)
		{
			this.value = value;
		}
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject
		{
			get
			{
				return value;
			}
		}

		public void Invoke
		(
			[In] [MarshalAs(UnmanagedType.Struct)] Range Range,
			[In] [MarshalAs(UnmanagedType.Struct)] string Name,
			[In] [MarshalAs(UnmanagedType.Struct)] string Category,
			[In] [MarshalAs(UnmanagedType.Struct)] string BlockType,
			[In] [MarshalAs(UnmanagedType.Struct)] string Template
		)
		{
			// Element order must match the target's Invoke parameters: range, name, category,
			// block type, template. Only Range is unwrapped, and a null Range throws
			// NullReferenceException here.
			object[] paramsArray =
			{
				Range.value,
				Name,
				Category,
				BlockType,
				Template
			};
			try
			{
				// All parameters are input-only, so nothing is copied back from paramsArray after
				// the call.
				value.GetType().InvokeMember(
					"Invoke",
					BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray,
					null,
					null,
					null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public void GetObjectData
		(
			[In] [MarshalAs(UnmanagedType.Struct)] global::System.Runtime.Serialization.SerializationInfo info,
			[In] [MarshalAs(UnmanagedType.Struct)] global::System.Runtime.Serialization.StreamingContext context
		)
		{
			object[] paramsArray =
			{
				info,
				context
			};
			try
			{
				// Like the first class, the boxed StreamingContext reaches the target as a copy.
				value.GetType().InvokeMember(
					"GetObjectData",
					BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray,
					null,
					null,
					null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public global::System.Delegate GetInvocationList()
		{
			try
			{
				object retVal = value.GetType().InvokeMember(
					"GetInvocationList",
					BindingFlags.InvokeMethod,
					null,
					value,
					null,
					null,
					null,
					null);
				// The same cast rule applies: a result that is neither a Delegate nor a Delegate array
				// throws InvalidCastException outside the handler.
				if (retVal != null)
				{
					global::System.Delegate[] list = retVal as global::System.Delegate[];
					return list != null ? global::System.Delegate.Combine(list) : (global::System.Delegate)retVal;
				}
				return null;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public object DynamicInvoke
		(
			[In] [MarshalAs(UnmanagedType.Struct)] object args
		)
		{
			object[] paramsArray =
			{
				args
			};
			try
			{
				// The result of the target's DynamicInvoke passes through unchanged, including
				// null.
				object retVal = value.GetType().InvokeMember(
					"DynamicInvoke",
					BindingFlags.InvokeMethod,
					null,
					value,
					paramsArray,
					null,
					null,
					null);
				if (retVal != null)
				{
					return retVal;
				}
				return null;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public object Clone()
		{
			try
			{
				// Whatever object the target's Clone returns is handed back as is, not wrapped in
				// a new handler.
				object retVal = value.GetType().InvokeMember(
					"Clone",
					BindingFlags.InvokeMethod,
					null,
					value,
					null,
					null,
					null,
					null);
				if (retVal != null)
				{
					return retVal;
				}
				return null;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public global::System.Reflection.MethodInfo Method
		{
			get
			{
				try
				{
					// Method is read as a property, so the GetProperty flag is used here instead
					// of InvokeMethod.
					object retVal = value.GetType().InvokeMember(
						"Method",
						BindingFlags.GetProperty,
						null,
						value,
					    null,
						null,
						null,
						null);
					if (retVal != null)
					{
						// As in the first class, a result that is not a MethodInfo throws
						// InvalidCastException, which is not unwrapped.
						return (global::System.Reflection.MethodInfo)retVal;
					}
					return null;
				}
				catch (TargetInvocationException e)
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
					// Target is also read as a property, and a null result is returned as null.
					object retVal = value.GetType().InvokeMember(
						"Target",
						BindingFlags.GetProperty,
						null,
						value,
						null,
						null,
						null,
						null);
					if (retVal != null)
					{
						return retVal;
					}
					return null;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

	}
}
