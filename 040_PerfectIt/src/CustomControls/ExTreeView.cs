/*
 * A tree view with three-state checkboxes, where a parent's box is derived from its children. The
 * control sets the native partial-checkbox style and reads or writes the state image index
 * directly; index 2 is checked and index 3 is partial. Clicking a box sets that node, pushes the
 * plain checked value down to every descendant, then recomputes each ancestor. The shared
 * _updating flag stops the AfterCheck events raised by these writes from starting another pass.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PerfectIt.CustomControls
{
  [System.Runtime.InteropServices.ComVisible(false)]
  public class ExTreeView : TreeView
  {
    private const int TVS_EX_DOUBLEBUFFER = 0x0004;
    private const int TVS_EX_PARTIALCHECKBOXES = 0x0080;
    private const uint TVM_GETITEMA = 0x110C;
    private const uint TVM_SETITEMA = 0x110D;
    private const uint TVM_SETEXTENDEDSTYLE = 0x112C;
    private const uint TVIF_STATE = 0x0008;
    private const uint TVIF_HANDLE = 0x0010;
    private const uint TVIS_STATEIMAGEMASK = 0xF000;
    private const uint STATE_IMAGE_CHECKED = 0x2000;
    private const uint STATE_IMAGE_PARTIAL = 0x3000;

    private bool _updating = false;

    public ExTreeView() : base()
    {
    }

    protected override void OnHandleCreated(EventArgs e)
    {
      // Both wParam (which bits to change) and lParam (their new values) carry the same flags, so
      // both styles are switched on.
      int dwFlag = TVS_EX_PARTIALCHECKBOXES | TVS_EX_DOUBLEBUFFER;
      WinAPI.SendMessage(this.Handle, TVM_SETEXTENDEDSTYLE, (IntPtr)dwFlag, (IntPtr)dwFlag);
      base.OnHandleCreated(e);
    }

    public void SetItemState(TreeNode node, CheckState state)
    {
      if (state == CheckState.Indeterminate)
      {
        // Below major version 6 an Indeterminate request does nothing, and the node keeps its
        // previous check.
        if (Environment.OSVersion.Version.Major >= 6)
        {
          WinAPI.TV_ITEM item = new WinAPI.TV_ITEM();
          item.mask = TVIF_STATE | TVIF_HANDLE;
          item.hItem = node.Handle;
          item.stateMask = TVIS_STATEIMAGEMASK;
          item.state = STATE_IMAGE_PARTIAL;
          WinAPI.SendMessage(this.Handle, TVM_SETITEMA, IntPtr.Zero, ref item);
        }
      }
      else
      {
        node.Checked = (state == CheckState.Checked ? true : false);
      }
    }

    public CheckState GetItemState(TreeNode node)
    {
      WinAPI.TV_ITEM item = new WinAPI.TV_ITEM();
      // Below major version 6, state stays 0 and the result is always Unchecked.
      if (Environment.OSVersion.Version.Major >= 6)
      {
        item.mask = TVIF_STATE | TVIF_HANDLE;
        item.hItem = node.Handle;
        item.stateMask = TVIS_STATEIMAGEMASK;
        item.state = 0;
        WinAPI.SendMessage(this.Handle, TVM_GETITEMA, IntPtr.Zero, ref item);
        // Keeps only the state image index bits (12 to 15); for example, 0x2000 maps to Checked
        // and 0x3000 to Indeterminate.
        item.state = item.state & TVIS_STATEIMAGEMASK;
      }
      if (item.state == STATE_IMAGE_PARTIAL)
        return CheckState.Indeterminate;
      else
        return (item.state == STATE_IMAGE_CHECKED ? CheckState.Checked : CheckState.Unchecked);
    }

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      this.CheckBoxes = true;
      // Recomputes every parent from its children without letting the AfterCheck events trigger
      // parent updates.
      _updating = true;
      UpdateChildState(this.Nodes);
      _updating = false;
    }

    protected override void OnAfterCheck(TreeViewEventArgs e)
    {
      base.OnAfterCheck(e);
      // Changes from the Space key or from outside code update only ancestors; descendants are not
      // cascaded here.
      if (_updating) return;
      _updating = true;
      UpdateParentState(e.Node.Parent);
      _updating = false;
    }

    public override void Refresh()
    {
      base.Refresh();
      _updating = true;
      UpdateChildState(this.Nodes);
      _updating = false;
    }

    protected void UpdateChildState(TreeNodeCollection Nodes, bool Checked)
    {
      foreach (TreeNode node in Nodes)
      {
        node.Checked = Checked;
        if (node.Nodes.Count > 0)
          UpdateChildState(node.Nodes, Checked);
      }
    }

    /// <summary>
    /// Post-order walk: children are settled before their parent reads their states.
    /// </summary>
    protected void UpdateChildState(TreeNodeCollection Nodes)
    {
      foreach (TreeNode node in Nodes)
      {
        if (node.Nodes.Count > 0)
          UpdateChildState(node.Nodes);

        updateItemState(node);
      }
    }

    /// <summary>
    /// A leaf is left unchanged. With children checked and unchecked, countChecked=1 and
    /// countNoCheck=1, giving Indeterminate. When all children are checked, countNoCheck=0 and the
    /// result is Checked. When none are checked, the result stays Unchecked. The first
    /// Indeterminate child stops the count.
    /// </summary>
    private void updateItemState(TreeNode item)
    {
      int countNoCheck = 0;
      int countChecked = 0;
      int countMixed = 0;

      if (item.Nodes.Count > 0)
      {
        CheckState state = CheckState.Unchecked;
        foreach (TreeNode child in item.Nodes)
        {
          CheckState childState = this.GetItemState(child);
          if (childState == CheckState.Checked)
            countChecked++;
          else if (childState == CheckState.Indeterminate)
          {
            countMixed++;
            break;
          }
          else
            countNoCheck++;
        }

        if (countMixed > 0)
          state = CheckState.Indeterminate;
        else if (countNoCheck == 0)
          state = CheckState.Checked;
        else if (countChecked > 0)
          state = CheckState.Indeterminate;

        this.SetItemState(item, state);
      }
    }

    protected void UpdateParentState(TreeNode tn)
    {
      if (tn != null)
      {
        updateItemState(tn);
        if (tn.Parent != null)
          UpdateParentState(tn.Parent);
      }
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
      // Toggling Checked raises AfterCheck, which refreshes the ancestors.
      if (e.KeyCode == Keys.Space && this.SelectedNode != null)
        this.SelectedNode.Checked = !this.SelectedNode.Checked;
    }

    protected override void WndProc(ref Message m)
    {
      const int WM_LBUTTONDOWN = 0x0201;
      // A click on a checkbox is handled entirely here and never reaches base.WndProc, so the
      // native toggle does not run.
      if (m.Msg == WM_LBUTTONDOWN)
      {
        Point Point = Control.MousePosition;
        Point = this.PointToClient(Point);
        TreeViewHitTestInfo Info = this.HitTest(Point);
        if (Info != null && Info.Node != null && Info.Location == TreeViewHitTestLocations.StateImage && !_updating)
        {
          CheckState state = GetItemState(Info.Node);
          // Both Indeterminate and Unchecked advance to Checked, so a click never produces the
          // partial state.
          if (state == CheckState.Indeterminate || state == CheckState.Unchecked)
            state = CheckState.Checked;
          else
            state = CheckState.Unchecked;
          _updating = true;
          this.SetItemState(Info.Node, state);
          this.UpdateChildState(Info.Node.Nodes, state == CheckState.Checked ? true : false);
          this.UpdateParentState(Info.Node.Parent);
          _updating = false;
          return;
        }
      }
      base.WndProc(ref m);
    }
  }
}
