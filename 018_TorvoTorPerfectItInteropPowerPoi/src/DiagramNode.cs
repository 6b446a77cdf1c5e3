/*
 * Exposes diagram node members over a wrapped object by late binding. Every member invokes the
 * same-named member by reflection and rethrows the inner exception of any
 * TargetInvocationException. Methods that take another DiagramNode unwrap it through its internal
 * value field, so the invoked member receives the underlying object rather than the wrapper.
 * Results are rewrapped each time as DiagramNode, DiagramNodeChildren, Shape or Diagram, and a
 * null result stays null. Navigation through NextNode, PrevNode and Root therefore yields a new
 * wrapper per step.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class DiagramNode
	{
		internal object value;

		public DiagramNode(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get { return value; }
		}

		/// <summary>
		/// The defaults are compiled into each call site, so AddNode() still sends msoAfterNode and
		/// msoDiagramNode explicitly. The arguments are positional, so paramsArray must keep Pos
		/// before NodeType.
		/// </summary>
		public DiagramNode AddNode([In] [MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoRelativeNodePosition Pos = Microsoft.Office.Core.MsoRelativeNodePosition.msoAfterNode, [In] [MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoDiagramNodeType NodeType = Microsoft.Office.Core.MsoDiagramNodeType.msoDiagramNode)
		{
			object[] paramsArray = new object[] { Pos, NodeType};
			try
			{
				object innerValue = value.GetType().InvokeMember("AddNode", BindingFlags.InvokeMethod, null, value, paramsArray);
				return innerValue != null ? new DiagramNode(innerValue) : null;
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

		public void MoveNode([In] [MarshalAs(UnmanagedType.Struct)] DiagramNode TargetNode, [In] [MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoRelativeNodePosition Pos)
		{
			// TargetNode.value is read while building the array, outside the try. A null
			// TargetNode therefore throws NullReferenceException before anything is invoked, and
			// the catch does not see it.
			object[] paramsArray = new object[] { TargetNode.value, Pos};
			try
			{
				value.GetType().InvokeMember("MoveNode", BindingFlags.InvokeMethod, null, value, paramsArray);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void ReplaceNode([In] [MarshalAs(UnmanagedType.Struct)] DiagramNode TargetNode)
		{
			// The same null rule applies: the node is unwrapped before the call, and a null
			// argument fails here.
			object[] paramsArray = new object[] { TargetNode.value};
			try
			{
				value.GetType().InvokeMember("ReplaceNode", BindingFlags.InvokeMethod, null, value, paramsArray);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void SwapNode([In] [MarshalAs(UnmanagedType.Struct)] DiagramNode TargetNode, [In] [MarshalAs(UnmanagedType.Struct)] bool SwapChildren = true)
		{
			// With the default, SwapNode(other) sends the unwrapped node followed by true.
			object[] paramsArray = new object[] { TargetNode.value, SwapChildren};
			try
			{
				value.GetType().InvokeMember("SwapNode", BindingFlags.InvokeMethod, null, value, paramsArray);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public DiagramNode CloneNode([In] [MarshalAs(UnmanagedType.Struct)] bool CopyChildren, [In] [MarshalAs(UnmanagedType.Struct)] DiagramNode TargetNode, [In] [MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoRelativeNodePosition Pos = Microsoft.Office.Core.MsoRelativeNodePosition.msoAfterNode)
		{
			// Arguments go in the order CopyChildren, unwrapped target, Pos. For example,
			// CloneNode(false, node) sends false, node.value and msoAfterNode, and any returned
			// object comes back in a new DiagramNode.
			object[] paramsArray = new object[] { CopyChildren, TargetNode.value, Pos};
			try
			{
				object innerValue = value.GetType().InvokeMember("CloneNode", BindingFlags.InvokeMethod, null, value, paramsArray);
				return innerValue != null ? new DiagramNode(innerValue) : null;
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void TransferChildren([In] [MarshalAs(UnmanagedType.Struct)] DiagramNode ReceivingNode)
		{
			// ReceivingNode is unwrapped before the try, so passing null fails with
			// NullReferenceException and no call is made.
			object[] paramsArray = new object[] { ReceivingNode.value};
			try
			{
				value.GetType().InvokeMember("TransferChildren", BindingFlags.InvokeMethod, null, value, paramsArray);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public DiagramNode NextNode()
		{
			try
			{
				object innerValue = value.GetType().InvokeMember("NextNode", BindingFlags.InvokeMethod, null, value, new object[] { });
				// Walking with NextNode until it returns null creates a new wrapper at every step,
				// so wrappers from different calls are never the same instance.
				return innerValue != null ? new DiagramNode(innerValue) : null;
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public DiagramNode PrevNode()
		{
			try
			{
				object innerValue = value.GetType().InvokeMember("PrevNode", BindingFlags.InvokeMethod, null, value, new object[] { });
				return innerValue != null ? new DiagramNode(innerValue) : null;
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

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

		public DiagramNodeChildren Children
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("Children", BindingFlags.GetProperty, null, value, new object[] { });
					// Children comes back in a DiagramNodeChildren wrapper, built afresh on each
					// read.
					return innerValue != null ? new DiagramNodeChildren(innerValue) : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Shape Shape
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("Shape", BindingFlags.GetProperty, null, value, new object[] { });
					// Shape and TextShape below both wrap their results in new Shape instances,
					// and either returns null when the call yields null.
					return innerValue != null ? new Shape(innerValue) : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public DiagramNode Root
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("Root", BindingFlags.GetProperty, null, value, new object[] { });
					return innerValue != null ? new DiagramNode(innerValue) : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Diagram Diagram
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("Diagram", BindingFlags.GetProperty, null, value, new object[] { });
					return innerValue != null ? new Diagram(innerValue) : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoOrgChartLayoutType Layout
		{
			get
			{
				try
				{
					// The returned box must unbox to MsoOrgChartLayoutType, and a null result
					// throws NullReferenceException.
					return (Microsoft.Office.Core.MsoOrgChartLayoutType)value.GetType().InvokeMember("Layout", BindingFlags.GetProperty, null, value, new object[] { });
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
					// this.value is needed because value in a setter is the assigned layout.
					this.value.GetType().InvokeMember("Layout", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Shape TextShape
		{
			get
			{
				try
				{
					object innerValue = value.GetType().InvokeMember("TextShape", BindingFlags.GetProperty, null, value, new object[] { });
					return innerValue != null ? new Shape(innerValue) : null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
