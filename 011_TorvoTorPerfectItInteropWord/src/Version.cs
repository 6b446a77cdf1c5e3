/*
 * Wraps an untyped object and drives it late-bound through reflection: OpenOld, Delete and Open
 * are invoked as parameterless methods, and the other members are read as properties by name.
 * Object results are either wrapped in the matching wrapper type, as with Document and
 * Application, or handed back raw, as Parent is. Every member unwraps TargetInvocationException,
 * so callers receive the target's own exception. Nothing is cached, and each access queries the
 * wrapped object again.
 */
using System;






namespace TorvoTor.PerfectIt.Interop.Word
{
	public class Version
	{
		/// <summary>
		/// The wrapped target: every member dispatches on its runtime type, so a null here makes
		/// each call fail with NullReferenceException outside the catch.
		/// </summary>
		internal object value;

		public Version(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject => value;

		public void OpenOld()
		{
			try
			{
				// Passing null as the argument list invokes the method with no arguments, and any
				// return value is discarded.
				value.GetType().
					InvokeMember("OpenOld",
					System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				return;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		public void Delete()
		{
			try
			{
				value.GetType().
					InvokeMember("Delete",
					System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				return;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		public global::TorvoTor.PerfectIt.Interop.Word.Document Open()
		{
			try
			{
				object obj = value.GetType().
					InvokeMember("Open",
					System.Reflection.BindingFlags.InvokeMethod, null, value, null);

				// A null result from Open is passed through rather than wrapped, so callers must
				// check for a null Document.
				return obj == null ? null : new global::TorvoTor.PerfectIt.Interop.Word.Document(obj);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		public global::TorvoTor.PerfectIt.Interop.Word.Application Application
		{
			get
			{
				try
				{
					object obj = value.GetType().
						InvokeMember("Application",
						System.Reflection.BindingFlags.GetProperty, null, value, null);

					return obj == null ? null : new global::TorvoTor.PerfectIt.Interop.Word.Application(obj);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public int Creator
		{
			get
			{
				try
				{
					return (int)(value.GetType().
						InvokeMember("Creator",
						System.Reflection.BindingFlags.GetProperty, null, value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public object Parent
		{
			get
			{
				try
				{
					object obj = value.GetType().
						InvokeMember("Parent",
						System.Reflection.BindingFlags.GetProperty, null, value, null);

					// The parent's type is not known here, so it is returned unwrapped.
					return obj == null ? null : obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public string SavedBy
		{
			get
			{
				try
				{
					object obj = value.GetType().
						InvokeMember("SavedBy",
						System.Reflection.BindingFlags.GetProperty, null, value, null);

					// The cast throws InvalidCastException if the property returns a non-null
					// value that is not a string.
					return obj == null ? null : (string)obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public string Comment
		{
			get
			{
				try
				{
					object obj = value.GetType().
						InvokeMember("Comment",
						System.Reflection.BindingFlags.GetProperty, null, value, null);

					return obj == null ? null : (string)obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public DateTime Date
		{
			get
			{
				try
				{
					// Unboxing needs a boxed DateTime, and a null result throws here instead of
					// giving a default date.
					return (DateTime)(value.GetType().
						InvokeMember("Date",
						System.Reflection.BindingFlags.GetProperty, null, value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public int Index
		{
			get
			{
				try
				{
					// As with Creator, only an exactly boxed int unboxes, so a null or a value of
					// another numeric type throws.
					return (int)(value.GetType().
						InvokeMember("Index",
						System.Reflection.BindingFlags.GetProperty, null, value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	} //end Version
} //end TorvoTor.PerfectIt.Interop.Word
