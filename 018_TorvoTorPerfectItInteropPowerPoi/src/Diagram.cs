/*
 * Exposes diagram members over a wrapped object by late binding. Each member invokes the
 * same-named member by reflection and unwraps TargetInvocationException so callers get the
 * original exception. Nodes wraps its result in a new DiagramNodes. Application and Parent come
 * back raw, and Type, Creator and the tri-state flags are unboxed directly. AutoLayout, Reverse
 * and AutoFormat forward writes through setters that pass the assigned value as the sole argument.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class Diagram
	{
		internal object value;

		public Diagram(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get { return value; }
		}

		public void Convert([In] [MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoDiagramType Type)
		{
			// Type is boxed into the argument array before the try and sent as the only argument,
			// so the invoked member receives the enum value itself.
			object[] paramsArray = new object[] { Type};
			try
			{
				value.GetType().InvokeMember("Convert", BindingFlags.InvokeMethod, null, value, paramsArray);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void FitText()
		{
			try
			{
				value.GetType().InvokeMember("FitText", BindingFlags.InvokeMethod, null, value, new object[] { });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Unlike Comment.Application, this returns the raw object rather than an Application
		/// wrapper, so callers must wrap or cast it themselves.
		/// </summary>
		public object Application
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, new object[] { });
					return innerValue != null ? innerValue : null;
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
					// The returned box must hold an int exactly, or the cast throws
					// InvalidCastException; null throws NullReferenceException.
					return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, new object[] { });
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
					return innerValue != null ? innerValue : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public DiagramNodes Nodes
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("Nodes", BindingFlags.GetProperty, null, value, new object[] { });
					// Each read wraps the result in a new DiagramNodes, so wrappers from separate
					// reads are distinct instances; null stays null.
					return innerValue != null ? new DiagramNodes(innerValue) : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoDiagramType Type
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoDiagramType)value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState AutoLayout
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("AutoLayout", BindingFlags.GetProperty, null, value, new object[] { });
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
					// The setter's value keyword is the new MsoTriState, which is why the wrapped
					// object is reached through this.value.
					this.value.GetType().InvokeMember("AutoLayout", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState Reverse
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("Reverse", BindingFlags.GetProperty, null, value, new object[] { });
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
					this.value.GetType().InvokeMember("Reverse", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTriState AutoFormat
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("AutoFormat", BindingFlags.GetProperty, null, value, new object[] { });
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
					this.value.GetType().InvokeMember("AutoFormat", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
