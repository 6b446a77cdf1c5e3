/*
 * Extends the WinForms TreeView into a tri-state checkbox tree, where each parent's box shows
 * whether all, some or none of its children are checked. WndProc intercepts clicks on a state
 * image, toggles that node, pushes the new value down to every descendant and then rolls it up
 * through the ancestors. Control creation and Refresh derive every parent from its leaves. On OS
 * major version 6 and above, Indeterminate is read and written through native tree-view item
 * messages, while checked and unchecked go through TreeNode.Checked. The SPC flag marks these bulk
 * updates so that the AfterCheck events they raise do not start nested updates.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PerfectIt
{
	/// <summary>
	/// Custom TreeView control with extended features. 
	/// </summary>
	[System.Runtime.InteropServices.ComVisible( false )]
	public class ExTreeView : TreeView
	{
		private const uint TVM_GETITEMA = 0x110C;
		private const uint TVM_SETITEMA = 0x110D;
		private const uint TVIF_STATE_HANDLE = 0x18;
		private const uint TVIS_STATEIMAGEMASK = 0xF000;
		private const uint STATE_PARTIALCHECK = 0x3000;
		private const uint STATE_CHECKED = 0x2000;

		/// <summary>
		/// While true, OnAfterCheck returns at once and WndProc passes clicks on to the base
		/// control.
		/// </summary>
		private bool SPC = false;
		/// <summary>
		/// Create a new instance.
		/// </summary>
		public ExTreeView() {}

		/// <summary>
		/// Overrides <see cref="Control.OnHandleCreated">Control.OnHandleCreated</see>
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnHandleCreated( EventArgs e )
		{				
			// The value is sent as both the mask and the style, so only those extended-style bits
			// are touched and all of them are switched on.
			int Padding = 0x84;
			WinAPI.SendMessage(Handle, (int) WinAPI.TreeViewMessages.TVM_SETEXTENDEDSTYLE, new IntPtr(Padding), new IntPtr(Padding));
			base.OnHandleCreated(e);
		}				

		/// <summary>
		/// Sets the check state of a node.
		/// </summary>
		/// <param name="node">Node whose state has to be set.</param>
		/// <param name="state">The check state to apply to the node.</param>
		public void SetItemState( TreeNode node, CheckState state )
		{	
					if (state == CheckState.Indeterminate)
					{
						if (Environment.OSVersion.Version.Major < 6)
						{
							// Not implement for Windows XP and lower
						}
						else
						{
							// Windows Vista and higher OS will use "Partial action" check box which just suitable with "Dim Mode"
							WinAPI.TV_ITEM Item = new WinAPI.TV_ITEM();
							Item.mask = TVIF_STATE_HANDLE;
							Item.hItem = node.Handle;
							Item.stateMask = TVIS_STATEIMAGEMASK;
							Item.state = STATE_PARTIALCHECK;
							WinAPI.SendMessage(Handle, TVM_SETITEMA, IntPtr.Zero, ref Item);
						}
					}
					else
					{
						node.Checked = state == CheckState.Checked;
					}
		}

		/// <summary>
		/// Reads only the state image bits of a node. On OS major version below 6 no message is
		/// sent, the state stays 0 and the result is Unchecked. For example, masked 0x2000 gives
		/// Checked, 0x3000 gives Indeterminate and anything else gives Unchecked.
		/// </summary>
		public CheckState GetItemState( TreeNode node )
		{
			WinAPI.TV_ITEM tvItem = new WinAPI.TV_ITEM();
			if (Environment.OSVersion.Version.Major < 6)
			{
				// Not implement for Windows XP and lower
			}
			else
			{
				tvItem.mask = TVIF_STATE_HANDLE;
				tvItem.hItem = node.Handle;
				tvItem.stateMask = TVIS_STATEIMAGEMASK;
				tvItem.state = 0;  
				WinAPI.SendMessage(Handle, TVM_GETITEMA, IntPtr.Zero, ref tvItem);
				tvItem.state = tvItem.state & TVIS_STATEIMAGEMASK;
			}
			if( tvItem.state == STATE_PARTIALCHECK ) return CheckState.Indeterminate;
			return tvItem.state == STATE_CHECKED ? CheckState.Checked : CheckState.Unchecked;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			CheckBoxes = true;
			SPC = true;
			// With SPC set, the AfterCheck events raised while deriving parents from leaves do not
			// trigger further parent updates.
			UpdateChildState( Nodes );
			SPC = false;
		}

		protected override void OnAfterCheck(TreeViewEventArgs e)
		{
			base.OnAfterCheck (e);
			// A check made outside the control's own updates recomputes only the ancestors, and
			// the node's children keep their states.
			if( SPC ) return;
			SPC = true;
			UpdateParentState(e.Node.Parent);
			SPC=false;
		}
		public override void Refresh()
		{
			base.Refresh ();
			SPC = true;
			UpdateChildState( Nodes );
			SPC = false;
		}

		/// <summary>
		/// Forces every descendant, at any depth, to the same checked value.
		/// </summary>
		protected void UpdateChildState( TreeNodeCollection Nodes, bool Checked )
		{
			foreach( TreeNode n in Nodes )
			{
				n.Checked = Checked;
				if( n.Nodes.Count > 0 ) UpdateChildState( n.Nodes, Checked );
			}
		}
		/// <summary>
		/// Walks the tree post-order so that each child's state is settled before its parent reads
		/// it.
		/// </summary>
		protected void UpdateChildState( TreeNodeCollection Nodes )
		{
			foreach( TreeNode n in Nodes )
			{
				if( n.Nodes.Count > 0 ) UpdateChildState( n.Nodes );
				SetNodeState(n);
			}
		}

		/// <summary>
		/// Derives a parent only from its direct children. An Indeterminate child stops the scan
		/// and makes the parent Indeterminate. No unchecked children gives Checked, a mix gives
		/// Indeterminate, and all unchecked stays Unchecked. For example, children Checked and
		/// Unchecked give k=1 and i=1, so the result is Indeterminate. Leaf nodes are left
		/// unchanged.
		/// </summary>
		private void SetNodeState( TreeNode e)
		{
			int i = 0;
			int k = 0;
			int d = 0;

			// get status of checkbox
			if (e.Nodes.Count > 0)
			{
				CheckState State = CheckState.Unchecked;
				foreach( TreeNode n in e.Nodes )
				{
					CheckState _State1 = GetItemState( n );
					if( _State1 == CheckState.Checked ) k++;
					else if( _State1 == CheckState.Indeterminate )
					{
						d++;break;
					}
					else 
						i++;
				}

				if( d > 0 ) State = CheckState.Indeterminate;
				else if( i == 0 ) State = CheckState.Checked;
				else if( k > 0 ) State = CheckState.Indeterminate;
				
				SetItemState( e, State );
			}
		}
		

		/// <summary>
		/// Recomputes tn and each ancestor up to the root, and does nothing for null.
		/// </summary>
		protected void UpdateParentState( TreeNode tn )
		{
			if( tn != null )
			{
				SetNodeState(tn);
				if (tn.Parent != null)
					UpdateParentState( tn.Parent );
			}
		}

		// Checkable with Space key
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
			// Toggling Checked raises AfterCheck, so the ancestors are updated through
			// OnAfterCheck.
			if( e.KeyCode == Keys.Space && SelectedNode != null ) SelectedNode.Checked = !SelectedNode.Checked;
		}
		// Change behavior of control for triple state mode
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 0x0201)
			{
				System.Drawing.Point ClientP = Control.MousePosition;
				ClientP = this.PointToClient(ClientP);
				TreeViewHitTestInfo info1 = this.HitTest( ClientP );
				// Only a click on a node's checkbox image made outside a bulk update is handled
				// here, and every other click goes to the base control.
				if( info1 != null && info1.Node != null && info1.Location == TreeViewHitTestLocations.StateImage && !SPC )
				{
					CheckState _State = GetItemState(info1.Node);
					// Indeterminate counts as not checked, so clicking a partial box checks it
					// fully.
					if (_State == CheckState.Indeterminate || _State == CheckState.Unchecked) _State = CheckState.Checked;
					else _State = CheckState.Unchecked;
					SPC = true;
					SetItemState( info1.Node, _State);

					UpdateChildState( info1.Node.Nodes, _State == CheckState.Checked);
					UpdateParentState( info1.Node.Parent );
					SPC = false;

					// Returning without calling base.WndProc keeps the native control from also
					// handling this click.
					return;
				}
			}			
			base.WndProc (ref m);
		}		
	}
}
