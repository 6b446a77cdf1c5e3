/*
 * Wraps a late-bound delegate object and forwards each call to it by reflection, looking the
 * member up by name on the object's runtime type. Invoke unwraps its Selection argument and passes
 * Cancel by reference, then copies back whatever the delegate wrote, so a handler can set Cancel
 * to true and the caller sees it. Every forwarding member catches TargetInvocationException and
 * rethrows the inner exception. The constructor stores its argument unchecked, so a null value
 * fails only at the first forwarded call.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Runtime.Serialization;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class EApplication_WindowBeforeDoubleClickEventHandler
	{
		/// <summary>
		/// Raw delegate object shared by every member below; it is internal so other wrappers in
		/// the assembly can unwrap it, as Invoke reads Sel.value.
		/// </summary>
		internal Object value;

		public EApplication_WindowBeforeDoubleClickEventHandler(Object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public Object VSTOObject
		{
			get { return this.value; }
		}

		public void Invoke([In] [MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.PowerPoint.Selection Sel, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref bool Cancel)
		{
			// Cancel is boxed into the argument array; a null Sel throws NullReferenceException
			// here, before anything is forwarded.
			Object[] args = { Sel.value, Cancel };

			try
			{
				this.value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
				// Reflection writes ref parameters back into the args array, so this copy returns
				// the delegate's Cancel to the caller. If the call throws, this line is skipped
				// and Cancel keeps its original value.
				Cancel = (bool)args[1];
			}
			catch (TargetInvocationException e)
			{
				// Callers see the delegate's own exception rather than the
				// TargetInvocationException wrapper.
				throw e.InnerException;
			}
		}

		public void GetObjectData([In] [MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.SerializationInfo info, [In] [MarshalAs(UnmanagedType.Struct)] StreamingContext context)
		{
			Object[] args = { info, context };

			try
			{
				this.value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public System.Delegate GetInvocationList()
		{
			try
			{
				Object objResult = this.value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);

				if (objResult != null)
				{
					// The result may be an array or a single delegate: an array is combined into
					// one multicast delegate (empty gives null), and anything else is cast to
					// Delegate as it is.
					System.Delegate[] list = objResult as System.Delegate[];
					return list != null ? System.Delegate.Combine(list) : (System.Delegate)objResult;
				}
				return null;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public Object DynamicInvoke([In] [MarshalAs(UnmanagedType.Struct)] Object args)
		{
			Object[] args_array = { args };

			try
			{
				Object objResult = this.value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, args_array);

				if (objResult != null)
				{
					return objResult;
				}
				return null;
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public Object Clone()
		{
			try
			{
				Object objResult = this.value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);

				if (objResult != null)
				{
					return objResult;
				}
				return null;
			}
			catch (TargetInvocationException e)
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
					// GetProperty reads the property instead of invoking a method; the result is
					// cast to MethodInfo.
					Object objResult = this.value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, this.value, null);

					if (objResult != null)
					{
						return (System.Reflection.MethodInfo)objResult;
					}
					return null;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public Object Target
		{
			get
			{
				try
				{
					Object objResult = this.value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, this.value, null);

					if (objResult != null)
					{
						return objResult;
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
