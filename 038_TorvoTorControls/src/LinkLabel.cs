/*
 * A link label that takes its link colors from the theme when it is built, applies them again on
 * the theme-changed message, and keeps the control's own cursor over links.
 */
using System;
using System.Windows.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;

namespace TorvoTor.Controls
{
    public class LinkLabel : System.Windows.Forms.LinkLabel
    {
        public LinkLabel()
        {
            ResetStyle();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            OverrideCursor = this.Cursor;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            OverrideCursor = null;
        }

        /// <summary>
        /// This runs after the base handler, so the control's Cursor replaces any cursor the base
        /// chose for the point under the mouse.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            OverrideCursor = this.Cursor;
        }

        /// <summary>
        /// Raises LinkClicked for the link under the current pointer position, passing the mouse
        /// buttons pressed at that moment. The link is null when the pointer is not over one.
        /// </summary>
        public void PerformClick()
        {
            if (CanSelect)
            {
                var p = PointToClient(MousePosition);
                OnLinkClicked(new LinkLabelLinkClickedEventArgs(PointInLink(p.X, p.Y), System.Windows.Forms.Control.MouseButtons));
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == TorvoTor.Controls.Utilities.Utils.CM_OfficeThemeChanged)
            {
                LinkColor = ThemeStyle.LinkLabel.TextColor.Normal;
                ActiveLinkColor = ThemeStyle.LinkLabel.TextColor.Focused;
            }
        }

        public void ResetStyle()
        {
            LinkColor = ThemeStyle.LinkLabel.TextColor.Normal;
            ActiveLinkColor = ThemeStyle.LinkLabel.TextColor.Focused;
        }
    }
}
