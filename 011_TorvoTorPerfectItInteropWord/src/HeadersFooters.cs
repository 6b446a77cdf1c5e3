/*
 * Wraps one untyped object and forwards each property read and indexer call to it by name through
 * reflection, turning results into typed wrappers or plain values. The field value, set by the
 * constructor, is shared by all forwarding members. Only TargetInvocationException is caught, and
 * its inner exception is what callers see.
 */
using System;
using Exception = System.Runtime.InteropServices.COMException;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class HeadersFooters : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.HeaderFooter>, System.Collections.IEnumerable
	{
		internal object value;
		/// <summary>
		/// Builds a new HeaderFooterEnumerator around the enumerator that the wrapped object
		/// returns, so two loops never share a position.
		/// </summary>
		public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.HeaderFooter> GetEnumerator() {return new TorvoTor.PerfectIt.Interop.Word.HeaderFooterEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));}
		/// <summary>
		/// The non-generic form delegates to the generic one, so both give the same wrapped items.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

		public HeadersFooters(object? value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object? VSTOObject { get { return value; } }

		public TorvoTor.PerfectIt.Interop.Word.Application Application
		{
			get
			{
				try
				{
					object? retVal_ = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
					// Only a non-null result is wrapped; null is returned as is.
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
					// Unboxing needs an exact boxed int; a different numeric type throws
					// InvalidCastException.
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
					// Returned unwrapped because no wrapper type is fixed for it; callers must
					// inspect the object themselves.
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

		public TorvoTor.PerfectIt.Interop.Word.HeaderFooter this[int i]
		{
			get
			{
				try
				{
					// Forwards i to Item as a method call; whatever comes back, including null, is
					// wrapped in a HeaderFooter.
					return new TorvoTor.PerfectIt.Interop.Word.HeaderFooter(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[]{i}));
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}
	}
}
