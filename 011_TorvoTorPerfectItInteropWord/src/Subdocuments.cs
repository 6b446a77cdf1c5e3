/*
 * Wraps one untyped object and forwards every call to it by member name through reflection. Two
 * creation calls return Subdocument wrappers, one taking up to eight untyped arguments and one
 * taking a Range wrapper that is unwrapped to its raw object first. Other members either forward
 * with no arguments, forward two untyped arguments, or read and write properties. The field value,
 * set once by the constructor, is the target throughout, and TargetInvocationException is replaced
 * by its inner exception.
 */
using System;
using Exception = System.Runtime.InteropServices.COMException;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class Subdocuments : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.Subdocument>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Target of every forwarding call; other wrappers are unwrapped to this same kind of raw
		/// field before being passed in.
		/// </summary>
		internal object value;
		/// <summary>
		/// Wraps a fresh enumerator from the target in a SubdocumentEnumerator on each call.
		/// </summary>
		public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.Subdocument> GetEnumerator() {return new TorvoTor.PerfectIt.Interop.Word.SubdocumentEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

		public Subdocuments(object? value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object? VSTOObject { get { return value; } }

		public TorvoTor.PerfectIt.Interop.Word.Subdocument AddFromFile(
			[In, MarshalAs(UnmanagedType.Struct)] object Name,
			[In, MarshalAs(UnmanagedType.Struct), Optional] object ConfirmConversions,
			[In, MarshalAs(UnmanagedType.Struct), Optional] object ReadOnly,
			[In, MarshalAs(UnmanagedType.Struct), Optional] object PasswordDocument,
			[In, MarshalAs(UnmanagedType.Struct), Optional] object PasswordTemplate,
			[In, MarshalAs(UnmanagedType.Struct), Optional] object Revert,
			[In, MarshalAs(UnmanagedType.Struct), Optional] object WritePasswordDocument,
			[In, MarshalAs(UnmanagedType.Struct), Optional] object WritePasswordTemplate)
		{
			// All eight arguments go by position in this order; none is converted, so each reaches
			// the target as the caller passed it.
			object[] parameters = new object[]{Name, ConfirmConversions, ReadOnly, PasswordDocument, PasswordTemplate, Revert, WritePasswordDocument, WritePasswordTemplate};
			try
			{
				object? retVal_ = value.GetType().InvokeMember("AddFromFile", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
				// A null result yields null; otherwise a Subdocument wrapper.
				if (retVal_ != null) return new TorvoTor.PerfectIt.Interop.Word.Subdocument(retVal_); else return null;
			}
			catch (System.Reflection.TargetInvocationException invocationError)
			{
				throw invocationError.InnerException!;
			}
		}

		public TorvoTor.PerfectIt.Interop.Word.Subdocument AddFromRange(
			[In, MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.Range Range)
		{
			// The target receives the raw object inside the Range wrapper, not the wrapper; a null
			// Range throws NullReferenceException here, before the try.
			object[] parameters = new object[]{Range.value};
			try
			{
				object? retVal_ = value.GetType().InvokeMember("AddFromRange", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
				// Same null rule as AddFromFile: only a non-null result is wrapped.
				if (retVal_ != null) return new TorvoTor.PerfectIt.Interop.Word.Subdocument(retVal_);
				return null;
			}
			catch (System.Reflection.TargetInvocationException invocationError)
			{
				throw invocationError.InnerException!;
			}
		}

		public void Merge(
			[In, MarshalAs(UnmanagedType.Struct), Optional] object FirstSubdocument,
			[In, MarshalAs(UnmanagedType.Struct), Optional] object LastSubdocument)
		{
			// Both arguments are passed untyped and in this order: first, then last.
			object[] parameters = new object[]{FirstSubdocument, LastSubdocument};
			try
			{
				value.GetType().InvokeMember("Merge", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
			}
			catch (System.Reflection.TargetInvocationException invocationError)
			{
				throw invocationError.InnerException!;
			}
		}

		public void Delete()
		{
			try
			{
				// Called with no arguments and no result.
				value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			}
			catch (System.Reflection.TargetInvocationException invocationError)
			{
				throw invocationError.InnerException!;
			}
		}

		public void Select()
		{
			try
			{
				// Forwarded with a null argument array, so no arguments reach the target.
				value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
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
					// Non-null results become an Application wrapper.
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
					// Returned as the raw object.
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

		public bool Expanded
		{
			get
			{
				try
				{
					// Unboxing requires a boxed bool from the target.
					return (bool)value.GetType().InvokeMember("Expanded", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
			set
			{
				try
				{
					// Inside the setter, this.value is the target and value is the new bool.
					this.value.GetType().InvokeMember("Expanded", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public TorvoTor.PerfectIt.Interop.Word.Subdocument this[
			int i]
		{
			get
			{
				try
				{
					// The index is passed unchanged to Item and the result is wrapped even if it
					// is null.
					return new TorvoTor.PerfectIt.Interop.Word.Subdocument(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[]{i}));
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

	}
}
