/*
 * Wraps untyped objects and reaches their members only by late binding. Each class stores the
 * object passed to its constructor. Apart from the constructor and VSTOObject, each member finds
 * the target member by name on that object's runtime type through Type.InvokeMember. Three handler
 * classes forward delegate members such as Invoke, Clone and Target, and DocumentEvents forwards
 * three parameterless calls. When a called member throws, reflection wraps the error in
 * TargetInvocationException; each wrapper catches that and rethrows the inner exception, so
 * callers see the member's own exception type.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	using System;
	using System.Runtime.InteropServices;

	public class ApplicationEvents4_ProtectedViewWindowSizeEventHandler
	{
		/// <summary>
		/// Every forwarded call resolves its member on this object's runtime type, so if it is null
		/// each call fails with NullReferenceException at GetType().
		/// </summary>
		internal object value;

		public ApplicationEvents4_ProtectedViewWindowSizeEventHandler(object value)
		{
			// The value is stored without any check, so null or any type is accepted. A member the
			// object lacks only shows up later, as MissingMethodException from InvokeMember.
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				// Returns the raw wrapped object, so callers can skip the reflection layer
				// entirely.
				return this.value;
			}
		}

		public void Invoke([In] [MarshalAs(UnmanagedType.Struct)] ProtectedViewWindow PvWindow)
		{
			// Passes the ProtectedViewWindow wrapper's inner object rather than the wrapper, so
			// the target receives the same kind of raw object these classes hold. A null PvWindow
			// throws NullReferenceException here, before any call is made.
			object[] parameters = new object[] { PvWindow.value };
			try
			{
				// InvokeMethod with a one-element argument array makes InvokeMember choose the
				// public instance overload of Invoke that fits one argument.
				this.value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters);
				return;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				// An InvalidOperationException thrown inside the target reaches the caller as
				// InvalidOperationException, not as TargetInvocationException.
				throw ex.InnerException;
			}
		}

		public void GetObjectData([In] [MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.SerializationInfo info, [In] [MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.StreamingContext context)
		{
			// Both arguments are ordinary managed objects with no wrapper to strip, so they are
			// passed through unchanged.
			object[] parameters = new object[] { info, context };
			try
			{
				this.value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters);
				return;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public Delegate GetInvocationList()
		{
			object result;
			try
			{
				// A null argument array selects the parameterless overload.
				result = this.value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
			if (result != null)
			{
				// The returned array is merged back into one delegate. For handlers A and B, the
				// result is a single delegate that calls A and then B, and an empty array gives
				// null. The cast throws InvalidCastException if the target returns anything other
				// than a Delegate array.
				return Delegate.Combine((Delegate[])result);
			}
			return null;
		}

		public object DynamicInvoke([In] [MarshalAs(UnmanagedType.Struct)] object args)
		{
			object[] parameters = new object[] { args };
			object result;
			try
			{
				// args is the single element of the argument array, so the target receives it as
				// its one parameter.
				result = this.value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
			if (result != null)
			{
				// Any non-null result is handed back as a plain object, with no wrapping or
				// conversion.
				return result;
			}
			return null;
		}

		public object Clone()
		{
			object result;
			try
			{
				// Whatever the target's Clone returns comes back as a plain object. It is not
				// wrapped in a new instance of this class.
				result = this.value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
			if (result != null)
			{
				return result;
			}
			return null;
		}

		public System.Reflection.MethodInfo Method
		{
			get
			{
				object result;
				try
				{
					// BindingFlags.GetProperty makes InvokeMember read a property named Method
					// instead of calling a method.
					result = this.value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
				if (result != null)
				{
					// The cast throws InvalidCastException if the property holds anything other
					// than a MethodInfo. A null value passes through as null.
					return (System.Reflection.MethodInfo)result;
				}
				return null;
			}
		}

		public object Target
		{
			get
			{
				object result;
				try
				{
					// A delegate bound to a static method has a null Target, and that comes back
					// here as null.
					result = this.value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
				if (result != null)
				{
					return result;
				}
				return null;
			}
		}
	}

	/// <summary>
	/// Matches the class above member for member. Any change to one of the three handler wrappers
	/// needs the same change in the other two to keep them consistent.
	/// </summary>
	public class ApplicationEvents4_ProtectedViewWindowActivateEventHandler
	{
		internal object value;

		public ApplicationEvents4_ProtectedViewWindowActivateEventHandler(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return this.value;
			}
		}

		public void Invoke([In] [MarshalAs(UnmanagedType.Struct)] ProtectedViewWindow PvWindow)
		{
			// As in the class above, the window's inner object is sent, and a null PvWindow fails
			// here before the call.
			object[] parameters = new object[] { PvWindow.value };
			try
			{
				this.value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters);
				return;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void GetObjectData([In] [MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.SerializationInfo info, [In] [MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.StreamingContext context)
		{
			object[] parameters = new object[] { info, context };
			try
			{
				this.value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters);
				return;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public Delegate GetInvocationList()
		{
			object result;
			try
			{
				result = this.value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
			if (result != null)
			{
				// Two handlers in the list come back as one combined delegate. An empty list comes
				// back as null.
				return Delegate.Combine((Delegate[])result);
			}
			return null;
		}

		public object DynamicInvoke([In] [MarshalAs(UnmanagedType.Struct)] object args)
		{
			object[] parameters = new object[] { args };
			object result;
			try
			{
				result = this.value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
			if (result != null)
			{
				return result;
			}
			return null;
		}

		public object Clone()
		{
			object result;
			try
			{
				result = this.value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
			if (result != null)
			{
				return result;
			}
			return null;
		}

		public System.Reflection.MethodInfo Method
		{
			get
			{
				object result;
				try
				{
					// Reads the property and returns the MethodInfo cast, or null.
					result = this.value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
				if (result != null)
				{
					return (System.Reflection.MethodInfo)result;
				}
				return null;
			}
		}

		public object Target
		{
			get
			{
				object result;
				try
				{
					result = this.value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
				if (result != null)
				{
					return result;
				}
				return null;
			}
		}
	}

	/// <summary>
	/// Third copy of the same forwarding pattern, differing only in its class name.
	/// </summary>
	public class ApplicationEvents4_ProtectedViewWindowDeactivateEventHandler
	{
		internal object value;

		public ApplicationEvents4_ProtectedViewWindowDeactivateEventHandler(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return this.value;
			}
		}

		public void Invoke([In] [MarshalAs(UnmanagedType.Struct)] ProtectedViewWindow PvWindow)
		{
			object[] parameters = new object[] { PvWindow.value };
			try
			{
				// Only TargetInvocationException is unwrapped. Binding errors such as
				// MissingMethodException reach the caller exactly as reflection throws them.
				this.value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters);
				return;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void GetObjectData([In] [MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.SerializationInfo info, [In] [MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.StreamingContext context)
		{
			object[] parameters = new object[] { info, context };
			try
			{
				this.value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters);
				return;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public Delegate GetInvocationList()
		{
			object result;
			try
			{
				result = this.value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
			if (result != null)
			{
				// Same merge as the other handlers: the array from the target is combined into one
				// delegate, or null if it is empty.
				return Delegate.Combine((Delegate[])result);
			}
			return null;
		}

		public object DynamicInvoke([In] [MarshalAs(UnmanagedType.Struct)] object args)
		{
			object[] parameters = new object[] { args };
			object result;
			try
			{
				result = this.value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
			if (result != null)
			{
				return result;
			}
			return null;
		}

		public object Clone()
		{
			object result;
			try
			{
				result = this.value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
			if (result != null)
			{
				return result;
			}
			return null;
		}

		public System.Reflection.MethodInfo Method
		{
			get
			{
				object result;
				try
				{
					// Fails with MissingMethodException if the target has no readable Method
					// property.
					result = this.value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
				if (result != null)
				{
					return (System.Reflection.MethodInfo)result;
				}
				return null;
			}
		}

		public object Target
		{
			get
			{
				object result;
				try
				{
					result = this.value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
				if (result != null)
				{
					return result;
				}
				return null;
			}
		}
	}

	/// <summary>
	/// Holds one object and forwards the calls New, Open and Close to it by name. None of these
	/// returns a value, so any result from the target is discarded.
	/// </summary>
	public class DocumentEvents
	{
		internal object value;

		public DocumentEvents(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return this.value;
			}
		}

		public void New()
		{
			try
			{
				// A null argument array selects a parameterless New. If the target's New needs
				// arguments, InvokeMember throws MissingMethodException instead.
				this.value.GetType().InvokeMember("New", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void Open()
		{
			try
			{
				this.value.GetType().InvokeMember("Open", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
				// Returning here has the same effect as reaching the end of the try block, so Open
				// behaves like New and Close.
				return;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void Close()
		{
			try
			{
				this.value.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				// The exception is rethrown from this catch, so the stack trace the caller sees
				// starts at this wrapper rather than inside the target.
				throw ex.InnerException;
			}
		}
	}
}
