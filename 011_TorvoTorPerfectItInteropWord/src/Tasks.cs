/*
 * Wraps one untyped object and forwards each member to the same-named member on it through
 * reflection, passing arguments positionally in an object array. Results are unboxed to bool or
 * int, or wrapped as Application or Task objects, while Parent stays raw. The field value, set by
 * the constructor, is the only state, and errors from the target are rethrown as the inner
 * exception of TargetInvocationException.
 */
using System;
using Exception = System.Runtime.InteropServices.COMException;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class Tasks : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.Task>, System.Collections.IEnumerable
	{
		/// <summary>
		/// The late-bound target read by every forwarding member; it is never replaced after
		/// construction.
		/// </summary>
		internal object value;
		/// <summary>
		/// Each enumeration starts from a new enumerator returned by the target, wrapped in a
		/// TaskEnumerator.
		/// </summary>
		public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.Task> GetEnumerator() {return new TorvoTor.PerfectIt.Interop.Word.TaskEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

		public Tasks(object? value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object? VSTOObject { get { return value; } }

		public bool Exists(
			[In, MarshalAs(UnmanagedType.Struct)] string Name)
		{
			// The name is the only argument, passed as is.
			object[] parameters = new object[]{Name};
			try
			{
				// The answer must come back as a boxed bool; another type throws
				// InvalidCastException, which is not caught.
				return (bool)value.GetType().InvokeMember("Exists", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
			}
			catch (System.Reflection.TargetInvocationException invocationError)
			{
				throw invocationError.InnerException!;
			}
		}

		public void ExitWindows()
		{
			try
			{
				// Forwarded with no arguments and no result to return.
				value.GetType().InvokeMember("ExitWindows", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			}
			catch (System.Reflection.TargetInvocationException invocationError)
			{
				throw invocationError.InnerException!;
			}
		}

		public TorvoTor.PerfectIt.Interop.Word.Application Application
		{
			get
			{
				try
				{
					object? retVal_ = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
					// Only a non-null result is wrapped in an Application.
					if (retVal_ != null) return new TorvoTor.PerfectIt.Interop.Word.Application(retVal_);
					return null;
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public int Creator
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public object? Parent
		{
			get
			{
				try
				{
					object? retVal_ = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
					// The raw object is returned without a wrapper.
					if (retVal_ != null) return retVal_;
					return null;
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public int Count
		{
			get
			{
				try
				{
					// Read from the target on every access, so it reflects the target's state at
					// that moment.
					return (int)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public TorvoTor.PerfectIt.Interop.Word.Task this[
			int i]
		{
			get
			{
				try
				{
					// The index reaches Item unchanged, and the result is wrapped in a Task
					// without a null check.
					return new TorvoTor.PerfectIt.Interop.Word.Task(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[]{i}));
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

	}
}
