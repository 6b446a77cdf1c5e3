/*
 * Exposes the properties of a wrapped object as typed read-only C# properties by invoking each one
 * by name at run time and unwrapping TargetInvocationException so the target's own exception
 * reaches the caller. Application and CurrentEmailAuthor results are wrapped in fresh wrapper
 * objects, Creator is unboxed to int, and Parent is returned raw.
 */
using System;
using Microsoft.Vbe.Interop;
using Microsoft.Office.Core;
using System.Diagnostics.CodeAnalysis;

using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	///	Email class
	/// </summary>
	public class Email
	{
		/// <summary>
		/// This field is set only by the constructor. If it is null, every property throws
		/// NullReferenceException at GetType().
		/// </summary>
		internal object value;

		public Email(object value)
		{
			this.value = value;
		}

		/// <summary>
		///	Gets the underlying VSTO object. DO NOT USE!
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get { return this.value; }
		}

		#region Properties

		public Application Application
		{
			get
			{
				try
				{
					object val = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
					if(null == val)
						return null;
					return new Application(val);
				}
				catch (TargetInvocationException ex)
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
					return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
				}
				catch (TargetInvocationException ex)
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
					object val = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
					if(null == val)
						return null;
					return val;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public EmailAuthor CurrentEmailAuthor
		{
			get
			{
				try
				{
					object val = this.value.GetType().InvokeMember("CurrentEmailAuthor", BindingFlags.GetProperty, null, this.value, null);
					if(null == val)
						return null;
					// Each read wraps the result in a new EmailAuthor. A null result gives null
					// rather than a wrapper around null.
					return new EmailAuthor(val);
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		#endregion

	}
}
