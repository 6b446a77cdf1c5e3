/*
 * Extends TreeView with three-state checkboxes: the native partial-checkbox style supplies an
 * indeterminate image, and a parent's state is derived from its children. A left click on a
 * checkbox is handled here instead of by the native control. It sets the node, copies the new
 * state to all descendants, and then recomputes each ancestor. The isEventStop flag is raised
 * around every change the code makes itself, so OnAfterCheck does not react to those changes.
 */
using TorvoTor.Controls.Utilities;
using System;
using System.Windows.Forms;
using static TorvoTor.Controls.Utilities.WinAPI;

namespace TorvoTor.Controls
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ExTreeView : TreeView
    {
        const uint TVIF_STATE = 0x0008;
        const uint TVIF_HANDLE = 0x0010;
        /// <summary>
        /// The state-image index sits in bits 12–15 of the item state, so TV_CHECKED (2 &lt;&lt; 12
        /// = 0x2000) and TV_INDETERMINATE (3 &lt;&lt; 12 = 0x3000) are image indexes 2 and 3.
        /// </summary>
        const uint TVIS_STATEIMAGEMASK = 0xF000;
        const uint TVM_GETITEM = 0x110C;
        const uint TVM_SETITEM = 0x110D;
        const uint TV_CHECKED = 2 << 12;
        const uint TV_INDETERMINATE = 3 << 12;

        bool isEventStop = false;

        public ExTreeView() {
        }

        protected override void OnHandleCreated(EventArgs e) {
            const int TVS_EX_DOUBLEBUFFER = 0x0004;
            const int TVS_EX_PARTIALCHECKBOXES = 0x0080;
            // The extended styles are set before base.OnHandleCreated runs, so the
            // partial-checkbox image is present from the start. The mask and the value are the
            // same, so both style bits are switched on.
            SendMessage(this.Handle, TVM_SETEXTENDEDSTYLE, (IntPtr)(TVS_EX_DOUBLEBUFFER | TVS_EX_PARTIALCHECKBOXES), (IntPtr)(TVS_EX_DOUBLEBUFFER | TVS_EX_PARTIALCHECKBOXES));
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// Checked and Unchecked go through node.Checked, which raises AfterCheck. Indeterminate is
        /// written straight into the state bits with TVM_SETITEM and only when the OS major version
        /// is 6 or more; otherwise it does nothing.
        /// </summary>
        public void SetItemState(TreeNode node, CheckState state) {
            if (state == CheckState.Indeterminate) {
                if (Environment.OSVersion.Version.Major >= 6) {
                    WinAPI.TV_ITEM item = new WinAPI.TV_ITEM();
                    item.mask = TVIF_STATE | TVIF_HANDLE;
                    item.hItem = node.Handle;
                    item.stateMask = TVIS_STATEIMAGEMASK;
                    item.state = TV_INDETERMINATE;
                    WinAPI.SendMessage(this.Handle, TVM_SETITEM, IntPtr.Zero, ref item);
                }
            } else {
                node.Checked = (state == CheckState.Checked);
            }
        }

        /// <summary>
        /// Reads only the state-image bits. On an OS major version below 6, item.state stays 0, so
        /// the result is always Unchecked.
        /// </summary>
        public CheckState GetItemState(TreeNode node) {
            WinAPI.TV_ITEM item = new WinAPI.TV_ITEM();
            if (Environment.OSVersion.Version.Major >= 6) {
                item.mask = TVIF_STATE | TVIF_HANDLE;
                item.hItem = node.Handle;
                item.stateMask = TVIS_STATEIMAGEMASK;
                item.state = 0;
                WinAPI.SendMessage(this.Handle, TVM_GETITEM, IntPtr.Zero, ref item);
                item.state = item.state & TVIS_STATEIMAGEMASK;
            }
            if (item.state == TV_INDETERMINATE)
                return CheckState.Indeterminate;
            else if (item.state == TV_CHECKED)
                return CheckState.Checked;
            else
                return CheckState.Unchecked;
        }

        protected override void OnCreateControl() {
            base.OnCreateControl();

            // Turns checkboxes on and then derives every parent's state from its children while
            // AfterCheck handling is suppressed.
            CheckBoxes = true;
            isEventStop = true;
            UpdateChildState(Nodes);
            isEventStop = false;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e) {
            base.OnAfterCheck(e);

            // Checks made by the code are skipped here. A user check through node.Checked only
            // recomputes the ancestors of that node.
            if (isEventStop) {
                return;
            }
            isEventStop = true;
            UpdateParentState(e.Node.Parent);
            isEventStop = false;
        }

        /// <summary>
        /// After refreshing, every parent state is recomputed from the leaves upward.
        /// </summary>
        public override void Refresh() {
            base.Refresh();
            isEventStop = true;
            UpdateChildState(Nodes);
            isEventStop = false;
        }

        /// <summary>
        /// Forces the same checked value onto every descendant, depth first.
        /// </summary>
        protected void UpdateChildState(TreeNodeCollection Nodes, bool Checked) {
            foreach (TreeNode item in Nodes) {
                item.Checked = Checked;
                if (item.Nodes.Count > 0) {
                    UpdateChildState(item.Nodes, Checked);
                }
            }
        }

        /// <summary>
        /// Post-order: children are settled before UpdateCheckStates reads them to derive their
        /// parent.
        /// </summary>
        protected void UpdateChildState(TreeNodeCollection Nodes) {
            foreach (TreeNode item in Nodes) {
                if (item.Nodes.Count > 0) {
                    UpdateChildState(item.Nodes);
                }

                UpdateCheckStates(item);
            }
        }

        /// <summary>
        /// For example, with children Checked, Unchecked, the parent becomes Indeterminate. With
        /// all children Checked it becomes Checked, and with all Unchecked it becomes Unchecked.
        /// Leaf nodes are left as they are.
        /// </summary>
        private void UpdateCheckStates(TreeNode item) {
            int unchecked_cnt = 0;
            int checked_cnt = 0;
            int immediatechild_indeterminate_cnt = 0;
            if (item.Nodes.Count > 0) {
                CheckState conditionstate = CheckState.Unchecked;

                foreach (TreeNode childitem in item.Nodes) {
                    CheckState childstate = GetItemState(childitem);

                    if (childstate == CheckState.Checked) {
                        checked_cnt++;
                    } else if (childstate == CheckState.Indeterminate) {
                        immediatechild_indeterminate_cnt++;
                        // One indeterminate child is enough to decide the result, so the scan
                        // stops there.
                        break;
                    } else {
                        unchecked_cnt++;
                    }
                }

                if (immediatechild_indeterminate_cnt > 0) {
                    conditionstate = CheckState.Indeterminate;
                } else if (unchecked_cnt == 0) {
                    conditionstate = CheckState.Checked;
                } else if (checked_cnt > 0) {
                    conditionstate = CheckState.Indeterminate;
                }
                SetItemState(item, conditionstate);
            }
        }

        /// <summary>
        /// Walks from tn up to the root, recomputing each node from its current children.
        /// </summary>
        protected void UpdateParentState(TreeNode tn) {
            if (tn == null) {
                return;
            }

            UpdateCheckStates(tn);
            if (tn.Parent != null) {
                UpdateParentState(tn.Parent);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.Space && SelectedNode != null) {
                // A Space key toggles the selected node. Unlike a mouse click, it does not push
                // the new state to the children, and SuppressKeyPress stops the native toggle from
                // running as well.
                SelectedNode.Checked = !SelectedNode.Checked;
                e.SuppressKeyPress = true;
            }
        }

        protected override void WndProc(ref Message m) {
            if (m.Msg == WinAPI.WM_LBUTTONDOWN) {
                // The cursor position is read when the message is handled, not from the message's
                // lParam.
                System.Drawing.Point pos = Control.MousePosition;
                pos = this.PointToClient(pos);
                TreeViewHitTestInfo TVHTI = this.HitTest(pos);

                if (TVHTI != null && TVHTI.Node != null && TVHTI.Location == TreeViewHitTestLocations.StateImage && isEventStop == false) {
                    CheckState state = GetItemState(TVHTI.Node);

                    // A click on an Indeterminate box makes it Checked, as a click on an Unchecked
                    // box does.
                    if (state == CheckState.Indeterminate || state == CheckState.Unchecked) {
                        state = CheckState.Checked;
                    } else {
                        state = CheckState.Unchecked;
                    }

                    isEventStop = true;
                    SetItemState(TVHTI.Node, state);
                    UpdateChildState(TVHTI.Node.Nodes, state == CheckState.Checked);
                    UpdateParentState(TVHTI.Node.Parent);
                    isEventStop = false;

                    // Returning without calling base.WndProc stops the native control from also
                    // toggling the checkbox.
                    return;
                }
            }

            base.WndProc(ref m);
        }
    }
    
}
