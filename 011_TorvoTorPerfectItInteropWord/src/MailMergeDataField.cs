/*
 * Wraps one late-bound object and reads a fixed set of its properties by name through
 * Type.InvokeMember on the object's runtime type. The wrapped object is the only state, so nothing
 * is cached and each read goes back to it. When the invoked member fails, reflection reports it as
 * a TargetInvocationException, and each getter rethrows the inner exception so callers see the
 * underlying error type.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class MailMergeDataField
	{
		#region Constructor

		/// <summary>
		/// Set once by the constructor and never replaced; it is internal, so other wrapper classes
		/// in this assembly can read the underlying object directly.
		/// </summary>
		internal object value;
		/// <summary>
		/// There is no null check, so a null argument is accepted here. Every forwarded member then
		/// fails with a NullReferenceException from value.GetType(), which the catch blocks do not
		/// intercept.
		/// </summary>
		public MailMergeDataField(object value)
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

		#region Instance properties

		public Application Application
		{
			get
			{

				try
				{
					// Each read builds a new Application wrapper, so two reads give two different
					// wrapper instances; a null result is returned as null.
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
					// The result is unboxed straight to int, so a null or non-int result throws
					// NullReferenceException or InvalidCastException here rather than returning a
					// default.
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

		public string Value
		{
			get
			{

				try
				{
					object returnItem = value.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						// A result that is not a string throws InvalidCastException from this
						// cast.
						return (string)returnItem;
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

		public string Name
		{
			get
			{

				try
				{
					object returnItem = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						return (string)returnItem;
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

		public int Index
		{
			get
			{

				try
				{
					return (int)value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, value, null);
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
