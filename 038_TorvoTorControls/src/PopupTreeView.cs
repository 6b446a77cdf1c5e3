using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Controls.Utilities;

namespace TorvoTor.Controls
{
	/// <summary>
	/// Tree view shown in a drop-down under a control. Clicking a node raises
	/// SelectedNodeChanged and closes the drop-down.
	/// </summary>
	public class PopupTreeView : TreeView
	{
		private readonly ToolStripDropDown popupWindow;

		public event TreeNodeMouseClickEventHandler SelectedNodeChanged;

		public PopupTreeView()
		{
			BorderStyle = BorderStyle.None;
			FullRowSelect = true;
			HotTracking = true;
			ShowLines = false;

			var host = new ToolStripControlHost(this)
			{
				AutoSize = false,
				Margin = Padding.Empty,
				Padding = Padding.Empty
			};
			popupWindow = new ToolStripDropDown
			{
				AutoSize = false,
				Padding = Padding.Empty
			};
			popupWindow.Items.Add(host);
		}

		/// <summary>
		/// The drop-down that holds the tree (a ToolStripDropDown).
		/// </summary>
		public object PopupWindow
		{
			get { return popupWindow; }
		}

		/// <summary>
		/// Opens the drop-down below the control, as wide as the control and as tall as the
		/// expanded nodes need (at most 20 rows).
		/// </summary>
		public void Show(Control control)
		{
			int rows = System.Math.Max(1, System.Math.Min(VisibleNodeCount(Nodes), 20));
			Size size = new Size(control.Width, rows * ItemHeight + 2.GetDPISize(Utils.DPI));
			Size = size;
			popupWindow.Size = size;
			((ToolStripControlHost)popupWindow.Items[0]).Size = size;
			popupWindow.Show(control, new Point(0, control.Height));
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseClick(e);
			SelectedNode = e.Node;
			SelectedNodeChanged?.Invoke(this, e);
			if (e.Node.Nodes.Count == 0)
				popupWindow.Close(ToolStripDropDownCloseReason.ItemClicked);
		}

		private static int VisibleNodeCount(TreeNodeCollection nodes)
		{
			int count = 0;
			foreach (TreeNode node in nodes)
			{
				count++;
				if (node.IsExpanded)
					count += VisibleNodeCount(node.Nodes);
			}
			return count;
		}
	}
}
