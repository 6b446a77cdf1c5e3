/*
 * Exposes a wrapped object through one method and four read-only properties, each called by name
 * at run time through Type.InvokeMember. A TargetInvocationException is unwrapped so the target's
 * own exception reaches the caller. Index and Creator are unboxed to int, Name is cast to string,
 * Application is wrapped, and Parent is returned raw.
 */
using System;
using Microsoft.Vbe.Interop;
using Microsoft.Office.Core;
using System.Diagnostics.CodeAnalysis;

using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	///	OtherCorrectionsException class
	/// </summary>
	public class OtherCorrectionsException
	{
		internal object value;

		public OtherCorrectionsException(object value)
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

		#region Methods

		public void  Delete()
		{
			try
			{
				// The method is invoked with an empty argument array. The wrapper keeps its
				// reference after Delete returns, and nothing here marks it as deleted, so later
				// calls still go to the same target.
				this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, new object[] {});
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		#endregion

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

		public int Index
		{
			get
			{
				try
				{
					// Unboxing requires a boxed Int32; any other type throws InvalidCastException,
					// which passes through the catch.
					return (int)this.value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, this.value, null);
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string Name
		{
			get
			{
				try
				{
					object val = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, null);
					if(null == val)
						return null;
					// A non-string result throws InvalidCastException, while null is returned as
					// null.
					return (string)val;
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
