/*
 * Wraps one late-bound field object and forwards editing actions and property reads and writes to
 * it by name through Type.InvokeMember. Methods take no arguments and pass a null argument array.
 * Reference results are wrapped in new Application, Range or MailMergeField objects, or returned
 * as null, while value results are unboxed. Next and Previous return further instances of this
 * class, so callers can walk from field to field until a null comes back. Each forwarded call
 * rethrows the inner exception of a TargetInvocationException.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class MailMergeField
	{
		#region Constructor

		/// <summary>
		/// Set once by the constructor and never replaced; it is internal, so other wrappers in
		/// this assembly can reach it.
		/// </summary>
		internal object value;
		/// <summary>
		/// A null argument is not rejected here; each later member would then throw a
		/// NullReferenceException from value.GetType().
		/// </summary>
		public MailMergeField(object value)
		{
			this.value = value;
		}
		
		#endregion

		#region VSTOObject

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get { return value; }
		}

		#endregion

		#region Instance methods

		public void Select()
		{
			try
			{
				// The call acts on the wrapped object only, and any failure inside it surfaces as
				// the inner exception rather than as a TargetInvocationException.
				value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, value, null);
			}
			catch (System.Reflection.TargetInvocationException comException)
			{
				throw comException.InnerException;
			}
		}

		public void Copy()
		{
			try
			{
				// This uses the same argument-free forwarding as Select; nothing is returned to
				// the caller.
				value.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod, null, value, null);
			}
			catch (System.Reflection.TargetInvocationException comException)
			{
				throw comException.InnerException;
			}
		}

		public void Cut()
		{
			try
			{
				value.GetType().InvokeMember("Cut", BindingFlags.InvokeMethod, null, value, null);
			}
			catch (System.Reflection.TargetInvocationException comException)
			{
				throw comException.InnerException;
			}
		}

		public void Delete()
		{
			try
			{
				// After this call, other wrappers holding the same underlying object keep their
				// reference; this class does nothing to invalidate them.
				value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
			}
			catch (System.Reflection.TargetInvocationException comException)
			{
				throw comException.InnerException;
			}
		}

		#endregion
		#region Instance properties

		public Application Application
		{
			get
			{

				try
				{
					object returnItem = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						return new Application(returnItem);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public int Creator
		{
			get
			{

				try
				{
					return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public object Parent
		{
			get
			{

				try
				{
					object returnItem = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						return returnItem;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public WdFieldType Type
		{
			get
			{

				try
				{
					// The result is unboxed directly to the enum, so a null result throws instead
					// of giving a default value.
					return (WdFieldType)value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public bool Locked
		{
			get
			{

				try
				{
					return (bool)value.GetType().InvokeMember("Locked", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
			set
			{

				try
				{
					// Inside the setter, value is the new flag, so the wrapped object is reached
					// through this.value.
					this.value.GetType().InvokeMember("Locked", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public Range Code
		{
			get
			{

				try
				{
					object returnItem = value.GetType().InvokeMember("Code", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						// Each read builds a new Range wrapper around the returned object.
						return new Range(returnItem);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
			set
			{

				try
				{
					// The Range wrapper is unwrapped through its internal value field before
					// forwarding. A null Range throws a NullReferenceException here, which the
					// catch does not intercept.
					this.value.GetType().InvokeMember("Code", BindingFlags.SetProperty, null, this.value, new object[] { value.value });
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public MailMergeField Next
		{
			get
			{

				try
				{
					object returnItem = value.GetType().InvokeMember("Next", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						// A null result ends the chain, so a loop such as while (f != null) f =
						// f.Next stops after the last field.
						return new MailMergeField(returnItem);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public MailMergeField Previous
		{
			get
			{

				try
				{
					object returnItem = value.GetType().InvokeMember("Previous", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						// This mirrors Next in the other direction: each step allocates a new
						// wrapper, and null marks the end.
						return new MailMergeField(returnItem);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}
		#endregion
	}
}
