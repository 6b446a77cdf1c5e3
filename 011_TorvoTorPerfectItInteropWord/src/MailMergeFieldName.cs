/*
 * Wraps one late-bound object and exposes five read-only properties by forwarding each read by
 * name through Type.InvokeMember. The wrapped object is the only state, so each property goes back
 * to the target on every read. A TargetInvocationException is replaced by its inner exception, so
 * callers see the target's own error.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class MailMergeFieldName
	{
		#region Constructor

		/// <summary>
		/// Set once by the constructor and never replaced; it is internal, so other wrappers in
		/// this assembly can read it.
		/// </summary>
		internal object value;
		public MailMergeFieldName(object value)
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
					object returnItem = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						// Every read creates a new Application wrapper, and a null result stays
						// null.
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
					// Unboxed straight to int; a null or non-int result throws instead of
					// returning zero.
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
						// The parent is handed back unwrapped, as the raw object, with null passed
						// through.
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
					// Read fresh on each access; a null result throws NullReferenceException
					// during unboxing.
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
