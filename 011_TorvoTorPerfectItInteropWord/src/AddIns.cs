/*
 * Wraps one untyped object and reaches its members by late binding: each forwarding member looks
 * up a member of the same name at runtime with Type.InvokeMember, passes its arguments as an
 * object array in positional order, and converts the result by unboxing it or by wrapping it in
 * another typed wrapper. The field value, set once by the constructor, is the only state. Errors
 * raised inside the target come back wrapped in TargetInvocationException and are rethrown as
 * their inner exception. Enumeration and indexing return AddIn wrappers around the raw items.
 */
using System;
using Exception = System.Runtime.InteropServices.COMException;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class AddIns : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.AddIn>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Target of every forwarding call; being internal, other types in the assembly can read
		/// it, as Subdocuments.AddFromRange does with Range.value.
		/// </summary>
		internal object value;
		/// <summary>
		/// Each call fetches a fresh enumerator from the wrapped object and wraps it; the cast
		/// throws InvalidCastException if the result does not implement IEnumerator.
		/// </summary>
		public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.AddIn> GetEnumerator() {return new TorvoTor.PerfectIt.Interop.Word.AddInEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

		/// <summary>
		/// No null check: a stored null makes each forwarding member throw NullReferenceException
		/// at value.GetType(), outside its try block.
		/// </summary>
		public AddIns(object? value)
		{
			this.value = value;
		}

		/// <summary>
		/// Hands out the raw wrapped object; the Obsolete attribute makes each caller compile with
		/// a warning.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object? VSTOObject { get { return value; } }

		public AddIn Add(
			[In, MarshalAs(UnmanagedType.Struct)] string FileName,
			[In, MarshalAs(UnmanagedType.Struct), Optional] object Install)
		{
			// Arguments are matched by position, so this order must follow the target's parameter
			// order.
			object[] parameters = new object[]{FileName, Install};
			try
			{
				object? retVal_ = value.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
				// A null result stays null; anything else is wrapped as an AddIn.
				if (retVal_ != null) return new TorvoTor.PerfectIt.Interop.Word.AddIn(retVal_); else return null;
			}
			catch (System.Reflection.TargetInvocationException invocationError)
			{
				// Rethrowing the inner exception lets callers catch the target's own exception
				// type instead of the reflection wrapper.
				throw invocationError.InnerException!;
			}
		}

		public void Unload(
			[In, MarshalAs(UnmanagedType.Struct)] bool RemoveFromList)
		{
			object[] parameters = new object[]{RemoveFromList};
			try
			{
				value.GetType().InvokeMember("Unload", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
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
					// The cast unboxes, so the target must return a boxed int; any other type
					// throws InvalidCastException, which the catch does not handle.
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
					return (int)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public TorvoTor.PerfectIt.Interop.Word.AddIn this[
			int i]
		{
			get
			{
				try
				{
					// The index reaches the target's Item method unchanged, and the result is
					// wrapped without a null check.
					return new TorvoTor.PerfectIt.Interop.Word.AddIn(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[]{i}));
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

	}
}
