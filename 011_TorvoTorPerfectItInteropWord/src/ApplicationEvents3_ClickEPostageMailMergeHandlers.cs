/*
 * Lets callers use late-bound handler objects through typed members, binding to each object only
 * by member name at run time. Each class stores the object it was built with in its value field.
 * Every method and property except VSTOObject forwards to the member of the same name on that
 * object through Type.InvokeMember, with the arguments packed into an object array in parameter
 * order. Selection and Document arguments are unwrapped to their own value field before the call,
 * and ref bool Cancel flags are read back from the array after it returns. A
 * TargetInvocationException from the reflected call is replaced by its inner exception, so callers
 * catch what the wrapped member threw.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Holds one wrapped handler object and forwards to it by name. Nothing checks that object's
	/// type when the wrapper is built, so a member it lacks shows up as an exception from
	/// InvokeMember at the first call to that member.
	/// </summary>
	public class ApplicationEvents3_WindowBeforeRightClickEventHandler
	{
		/// <summary>
		/// Set once by the constructor, with no null check. Each forwarding member calls GetType on
		/// it, so a null here gives NullReferenceException at the first forwarded call.
		/// </summary>
		internal object value;

		public ApplicationEvents3_WindowBeforeRightClickEventHandler(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Returns the wrapped object itself, not a wrapper. The Obsolete flag is false, so using
		/// it compiles with a warning rather than an error.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject => value;

		public void Invoke([In, MarshalAs(UnmanagedType.Struct)] Selection Sel, [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool Cancel)
		{
			// The order must match the wrapped Invoke's parameter list, because InvokeMember binds
			// by position. Sel is unwrapped to its underlying object, and a null Sel throws here
			// before any call. Cancel is boxed, so the handler sees a copy of the value; the value it
			// sets is read back from the array.
			object[] array = new object[2] { Sel.value, Cancel };
			try
			{
				value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
				// Runs only when the call returns normally. InvokeMember copies a by-ref
				// argument's final value back into the array. So if the handler sets Cancel to
				// true, array[1] holds true and the caller's Cancel becomes true. If the handler
				// throws, Cancel keeps the value the caller passed in.
				Cancel = (bool)array[1];
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				// Rethrows the exception raised inside the wrapped member in place of the
				// reflection wrapper. Exceptions raised by InvokeMember itself, such as a missing
				// member, are not TargetInvocationException and pass through unchanged.
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Forwards both arguments unchanged in declaration order. The StreamingContext struct is
		/// boxed into the array, and nothing is read back after the call.
		/// </summary>
		public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.StreamingContext context)
		{
			object[] array = new object[2] { info, context };
			try
			{
				value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Forwarded by name to the wrapped object. The delegate array it returns is combined into
		/// one Delegate; a result of any other type throws InvalidCastException here.
		/// </summary>
		public System.Delegate GetInvocationList()
		{
			try
			{
				object obj = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				if (obj == null)
				{
					return null;
				}
				// Delegate.Combine joins the entries in order. Two entries d1 and d2 give one
				// multicast delegate that calls d1 then d2, and a single entry comes back as is.
				// An empty array gives null. Entries of differing delegate types make Combine
				// throw ArgumentException, which this catch does not handle.
				return System.Delegate.Combine((System.Delegate[])obj);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// args is placed whole as the only element of the argument array. The wrapped member's
		/// result is returned as it comes, null included.
		/// </summary>
		public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args)
		{
			object[] array = new object[1] { args };
			try
			{
				object obj = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
				if (obj == null)
				{
					return null;
				}
				return obj;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Returns the wrapped Clone's result with no cast, so the caller gets the underlying
		/// object, not a new instance of this wrapper class.
		/// </summary>
		public object Clone()
		{
			try
			{
				object obj = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				if (obj == null)
				{
					return null;
				}
				return obj;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Read by name as a property with no arguments. A result that is not a MethodInfo throws
		/// InvalidCastException at the cast, and the catch below lets that exception through
		/// unchanged.
		/// </summary>
		public System.Reflection.MethodInfo Method
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj == null)
					{
						return null;
					}
					return (System.Reflection.MethodInfo)obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the wrapped Target property as a plain object. Null passes through as null.
		/// </summary>
		public object Target
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj == null)
					{
						return null;
					}
					return obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}

	/// <summary>
	/// Uses the same forwarding scheme as ApplicationEvents3_WindowBeforeRightClickEventHandler:
	/// its Invoke takes a Selection and a ref bool Cancel, and every other member forwards by the
	/// same names.
	/// </summary>
	public class ApplicationEvents3_WindowBeforeDoubleClickEventHandler
	{
		internal object value;

		public ApplicationEvents3_WindowBeforeDoubleClickEventHandler(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject => value;

		public void Invoke([In, MarshalAs(UnmanagedType.Struct)] Selection Sel, [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool Cancel)
		{
			// Sel is unwrapped, and Cancel is boxed by value, in the same order as the wrapped
			// Invoke's parameters. The Cancel the handler sets is read back from the array.
			object[] array = new object[2] { Sel.value, Cancel };
			try
			{
				// Sel.value was read before the try, so a null Sel has already thrown
				// NullReferenceException outside the catch. A failure inside the handler arrives
				// through the TargetInvocationException branch.
				value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
				// Skipped when the handler throws, so Cancel then stays at the caller's value.
				Cancel = (bool)array[1];
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.StreamingContext context)
		{
			object[] array = new object[2] { info, context };
			try
			{
				value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public System.Delegate GetInvocationList()
		{
			try
			{
				// The cast to Delegate[] throws InvalidCastException if the result has a different
				// type.
				object obj = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				if (obj == null)
				{
					return null;
				}
				// Example: a list holding one handler gives back that same delegate. An empty list
				// gives null, the same value as the early return above.
				return System.Delegate.Combine((System.Delegate[])obj);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Returns whatever the wrapped call returns. A null result comes back as null, and any
		/// other value comes back unchanged.
		/// </summary>
		public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args)
		{
			object[] array = new object[1] { args };
			try
			{
				object obj = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
				if (obj == null)
				{
					return null;
				}
				return obj;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public object Clone()
		{
			try
			{
				// A null argument array means InvokeMember passes no arguments, so only a
				// parameterless Clone on the wrapped object binds.
				object obj = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				if (obj == null)
				{
					return null;
				}
				return obj;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public System.Reflection.MethodInfo Method
		{
			get
			{
				try
				{
					// Looked up by name on each access. No value is cached between reads.
					object obj = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj == null)
					{
						return null;
					}
					return (System.Reflection.MethodInfo)obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public object Target
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj == null)
					{
						return null;
					}
					return obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
	/// <summary>
	/// Wraps a handler whose Invoke takes one Document. Unlike the selection wrappers it has no
	/// Cancel flag, so nothing is read back after the call.
	/// </summary>
	public class ApplicationEvents3_EPostagePropertyDialogEventHandler
	{
		internal object value;

		public ApplicationEvents3_EPostagePropertyDialogEventHandler(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject => value;

		public void Invoke([In, MarshalAs(UnmanagedType.Struct)] Document Doc)
		{
			// Doc is unwrapped to its value field before the try. A null Doc therefore throws
			// NullReferenceException here, and the wrapped handler is never called.
			object[] array = new object[1] { Doc.value };
			try
			{
				value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.StreamingContext context)
		{
			// info is passed on even when null, so only the wrapped member can reject it.
			object[] array = new object[2] { info, context };
			try
			{
				value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public System.Delegate GetInvocationList()
		{
			try
			{
				// The cast to Delegate[] throws InvalidCastException if the result has a different
				// type.
				object obj = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				// A null list from the wrapped object gives null here without calling Combine.
				if (obj == null)
				{
					return null;
				}
				return System.Delegate.Combine((System.Delegate[])obj);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args)
		{
			object[] array = new object[1] { args };
			try
			{
				object obj = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
				if (obj == null)
				{
					return null;
				}
				return obj;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public object Clone()
		{
			try
			{
				// The result is the raw cloned object. To use it through this class it has to be
				// passed to a new ApplicationEvents3_EPostagePropertyDialogEventHandler.
				object obj = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				if (obj == null)
				{
					return null;
				}
				return obj;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public System.Reflection.MethodInfo Method
		{
			get
			{
				try
				{
					// The cast below throws InvalidCastException for a non-MethodInfo result, and
					// that exception is not caught here.
					object obj = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj == null)
					{
						return null;
					}
					return (System.Reflection.MethodInfo)obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public object Target
		{
			get
			{
				try
				{
					// Target is read fresh from the wrapped object on every access.
					object obj = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj == null)
					{
						return null;
					}
					return obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}

	/// <summary>
	/// Wraps a handler with the same one-Document Invoke as
	/// ApplicationEvents3_EPostagePropertyDialogEventHandler. Apart from the class name, the two
	/// classes are written the same way.
	/// </summary>
	public class ApplicationEvents3_EPostageInsertEventHandler
	{
		internal object value;

		public ApplicationEvents3_EPostageInsertEventHandler(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject => value;

		public void Invoke([In, MarshalAs(UnmanagedType.Struct)] Document Doc)
		{
			// Only Doc.value reaches the handler, so it receives the underlying object and not the
			// Document wrapper.
			object[] array = new object[1] { Doc.value };
			try
			{
				value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.StreamingContext context)
		{
			object[] array = new object[2] { info, context };
			try
			{
				value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public System.Delegate GetInvocationList()
		{
			try
			{
				// The cast to Delegate[] throws InvalidCastException if the result has a different
				// type.
				object obj = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				if (obj == null)
				{
					return null;
				}
				return System.Delegate.Combine((System.Delegate[])obj);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args)
		{
			// args keeps its reference. If it is an array, changes the wrapped member makes to its
			// elements are visible to the caller, but nothing is copied back into args here.
			object[] array = new object[1] { args };
			try
			{
				object obj = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
				if (obj == null)
				{
					return null;
				}
				return obj;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public object Clone()
		{
			try
			{
				object obj = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				if (obj == null)
				{
					return null;
				}
				return obj;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public System.Reflection.MethodInfo Method
		{
			get
			{
				try
				{
					// value.GetType() and the name lookup run again on every read.
					object obj = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj == null)
					{
						return null;
					}
					return (System.Reflection.MethodInfo)obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public object Target
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj == null)
					{
						return null;
					}
					return obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
	/// <summary>
	/// Wraps a handler whose Invoke takes two Document arguments, Doc first and DocResult second.
	/// It has no Cancel flag.
	/// </summary>
	public class ApplicationEvents3_MailMergeAfterMergeEventHandler
	{
		internal object value;

		public ApplicationEvents3_MailMergeAfterMergeEventHandler(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject => value;

		public void Invoke([In, MarshalAs(UnmanagedType.Struct)] Document Doc, [In, MarshalAs(UnmanagedType.Struct)] Document DocResult)
		{
			// Both documents are unwrapped before the try, so either one being null throws
			// NullReferenceException and the handler is not called. Swapping the two would pass
			// each document into the other's parameter with no error, because both have the same
			// type.
			object[] array = new object[2] { Doc.value, DocResult.value };
			try
			{
				value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.StreamingContext context)
		{
			object[] array = new object[2] { info, context };
			try
			{
				value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public System.Delegate GetInvocationList()
		{
			try
			{
				// The cast to Delegate[] throws InvalidCastException if the result has a different
				// type.
				object obj = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				if (obj == null)
				{
					return null;
				}
				return System.Delegate.Combine((System.Delegate[])obj);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args)
		{
			object[] array = new object[1] { args };
			try
			{
				// A null result and a non-null result both come back unchanged.
				object obj = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
				if (obj == null)
				{
					return null;
				}
				return obj;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public object Clone()
		{
			try
			{
				object obj = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				if (obj == null)
				{
					return null;
				}
				return obj;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public System.Reflection.MethodInfo Method
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj == null)
					{
						return null;
					}
					return (System.Reflection.MethodInfo)obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public object Target
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj == null)
					{
						return null;
					}
					return obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}

	/// <summary>
	/// Uses the same single-Document forwarding as the e-postage wrappers, with nothing read back.
	/// </summary>
	public class ApplicationEvents3_MailMergeAfterRecordMergeEventHandler
	{
		internal object value;

		public ApplicationEvents3_MailMergeAfterRecordMergeEventHandler(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject => value;

		public void Invoke([In, MarshalAs(UnmanagedType.Struct)] Document Doc)
		{
			// Packs only the unwrapped document. The array length must match the wrapped Invoke's
			// parameter count for InvokeMember to bind it.
			object[] array = new object[1] { Doc.value };
			try
			{
				value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.StreamingContext context)
		{
			object[] array = new object[2] { info, context };
			try
			{
				value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public System.Delegate GetInvocationList()
		{
			try
			{
				// The cast to Delegate[] throws InvalidCastException if the result has a different
				// type.
				object obj = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				if (obj == null)
				{
					return null;
				}
				// Combine keeps the array's order: entries [a, b, c] give one delegate that calls
				// a, then b, then c.
				return System.Delegate.Combine((System.Delegate[])obj);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args)
		{
			object[] array = new object[1] { args };
			try
			{
				object obj = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
				if (obj == null)
				{
					return null;
				}
				return obj;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public object Clone()
		{
			try
			{
				object obj = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				if (obj == null)
				{
					return null;
				}
				return obj;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public System.Reflection.MethodInfo Method
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj == null)
					{
						return null;
					}
					return (System.Reflection.MethodInfo)obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public object Target
		{
			get
			{
				try
				{
					// Any exception other than TargetInvocationException from this read, such as a
					// missing Target property, passes through the getter unchanged.
					object obj = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj == null)
					{
						return null;
					}
					return obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
	/// <summary>
	/// Wraps a handler whose Invoke takes a Document, the StartRecord and EndRecord ints and a ref
	/// bool Cancel. It is the only wrapper here with int arguments.
	/// </summary>
	public class ApplicationEvents3_MailMergeBeforeMergeEventHandler
	{
		internal object value;

		public ApplicationEvents3_MailMergeBeforeMergeEventHandler(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject => value;

		public void Invoke([In, MarshalAs(UnmanagedType.Struct)] Document Doc, [In, MarshalAs(UnmanagedType.Struct)] int StartRecord, [In, MarshalAs(UnmanagedType.Struct)] int EndRecord, [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool Cancel)
		{
			// The four values must keep this order to bind by position. The ints and the bool are
			// boxed, so the handler receives copies; the Cancel it sets is read back from the array.
			object[] array = new object[4] { Doc.value, StartRecord, EndRecord, Cancel };
			try
			{
				// Only array[3] is read back after this call. The caller's StartRecord and
				// EndRecord are never updated, since they are passed by value here.
				value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
				// Example: with Cancel false on entry, a handler that sets it to true leaves
				// array[3] as true, and the caller sees true. If the handler throws, this line is
				// skipped and Cancel stays false.
				Cancel = (bool)array[3];
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.StreamingContext context)
		{
			object[] array = new object[2] { info, context };
			try
			{
				// GetObjectData returns nothing here, so the array is not inspected after the
				// call.
				value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public System.Delegate GetInvocationList()
		{
			try
			{
				// The cast to Delegate[] throws InvalidCastException if the result has a different
				// type.
				object obj = value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				if (obj == null)
				{
					return null;
				}
				// One combined delegate replaces the list. A caller that needs the separate
				// handlers has to call GetInvocationList on the returned delegate.
				return System.Delegate.Combine((System.Delegate[])obj);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args)
		{
			object[] array = new object[1] { args };
			try
			{
				object obj = value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, array);
				if (obj == null)
				{
					return null;
				}
				return obj;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public object Clone()
		{
			try
			{
				// Passes no arguments, and the cloned object comes back unwrapped.
				object obj = value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				if (obj == null)
				{
					return null;
				}
				return obj;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public System.Reflection.MethodInfo Method
		{
			get
			{
				try
				{
					// Resolved by name at every read, like Target below.
					object obj = value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj == null)
					{
						return null;
					}
					return (System.Reflection.MethodInfo)obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public object Target
		{
			get
			{
				try
				{
					object obj = value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (obj == null)
					{
						return null;
					}
					return obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
