/*
 * Wraps one untyped object and forwards calls to it by name through reflection: the two bulk
 * actions take no arguments, properties are read with GetProperty, and items are fetched with Item
 * and wrapped as Revision. The field value, set by the constructor, is the target for all of them.
 * Exceptions from the target are unwrapped from TargetInvocationException before they reach the
 * caller.
 */
using System;
using Exception = System.Runtime.InteropServices.COMException;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class Revisions : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.Revision>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Shared target of every forwarding member; a null here makes each of them throw
		/// NullReferenceException before any catch applies.
		/// </summary>
		internal object value;
		/// <summary>
		/// The returned enumerator wraps a new enumerator obtained from the target on each call.
		/// </summary>
		public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.Revision> GetEnumerator() {return new TorvoTor.PerfectIt.Interop.Word.RevisionEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

		public Revisions(object? value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object? VSTOObject { get { return value; } }

		public void AcceptAll()
		{
			try
			{
				// A null argument array means the target method is called with no arguments.
				value.GetType().InvokeMember("AcceptAll", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			}
			catch (System.Reflection.TargetInvocationException invocationError)
			{
				// Callers receive the target's exception rather than TargetInvocationException.
				throw invocationError.InnerException!;
			}
		}

		public void RejectAll()
		{
			try
			{
				// Forwarded with no arguments, like AcceptAll, and nothing is returned.
				value.GetType().InvokeMember("RejectAll", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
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
					// Wraps the result as an Application only when it is non-null.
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
					// The target must return a boxed int; otherwise the unboxing cast throws.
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
					// Handed back as the raw object, without a wrapper.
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
					// Reads Count from the target on each access; nothing is cached.
					return (int)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public TorvoTor.PerfectIt.Interop.Word.Revision this[
			int i]
		{
			get
			{
				try
				{
					// Whatever Item returns, including null, is wrapped in a Revision.
					return new TorvoTor.PerfectIt.Interop.Word.Revision(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[]{i}));
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

	}
}
