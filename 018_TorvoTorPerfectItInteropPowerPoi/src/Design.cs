/*
 * Exposes design members over a wrapped object by late binding. Every method and property invokes
 * the same-named member by reflection and rethrows the inner exception of any
 * TargetInvocationException. AddTitleMaster, SlideMaster and TitleMaster wrap their results in new
 * Master instances, Application wraps its result in Application, and Parent comes back raw. Name
 * and Preserved also have setters that forward the assigned value to the wrapped object.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class Design
	{
		internal object value;

		public Design(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get { return value; }
		}

		public Master AddTitleMaster()
		{
			try
			{
				object innerValue = value.GetType().InvokeMember("AddTitleMaster", BindingFlags.InvokeMethod, null, value, new object[] { });
				// Yields a fresh Master around whatever the call returned, or null when it
				// returned nothing.
				return innerValue != null ? new Master(innerValue) : null;
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void MoveTo([In] [MarshalAs(UnmanagedType.Struct)] int toPos)
		{
			// The array is built before the try, and the position goes over without a range check.
			// Any exception the wrapped object throws for it reaches the caller through the catch
			// below.
			object[] paramsArray = new object[] { toPos};
			try
			{
				value.GetType().InvokeMember("MoveTo", BindingFlags.InvokeMethod, null, value, paramsArray);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void Delete()
		{
			try
			{
				value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, new object[] { });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public Application Application
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, new object[] { });
					return innerValue != null ? new Application(innerValue) : null;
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
					object innerValue = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, new object[] { });
					// Parent is returned unwrapped, so callers must cast or wrap it themselves.
					return innerValue != null ? innerValue : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Master SlideMaster
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("SlideMaster", BindingFlags.GetProperty, null, value, new object[] { });
					return innerValue != null ? new Master(innerValue) : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Master TitleMaster
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("TitleMaster", BindingFlags.GetProperty, null, value, new object[] { });
					return innerValue != null ? new Master(innerValue) : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState HasTitleMaster
		{
			get
			{
				try
				{
					// The result must unbox to MsoTriState, so a null result throws
					// NullReferenceException here.
					return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("HasTitleMaster", BindingFlags.GetProperty, null, value, new object[] { });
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
					return (int)value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, value, new object[] { });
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
					object innerValue = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, new object[] { });
					return innerValue != null ? (string)innerValue : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// Inside a setter, value is the assigned string, so the wrapped object has to
					// be reached as this.value. Without the qualifier, the member would be looked
					// up on the string itself and fail.
					this.value.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState Preserved
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("Preserved", BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// The same this.value rule holds here; the MsoTriState is boxed as the single
					// argument.
					this.value.GetType().InvokeMember("Preserved", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
