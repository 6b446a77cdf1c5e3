#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

#endregion

namespace PerfectIt.CustomControls
{
    /// <summary>
    /// Extends <see cref="System.Windows.Forms.LinkLabel" />.
    /// </summary>
    public class LinkLabel : System.Windows.Forms.LinkLabel
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public LinkLabel() {
            SetColorTheme();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Raises the <see cref="MouseEnter" /> event.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs" /> that contains the event data.</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Keeps the control's own cursor in force instead of the link cursor the base class
            // would show.
            OverrideCursor = Cursor;
        }

        /// <summary>
        /// Raises the <see cref="MouseLeave" /> event.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs" /> that contains the event data.</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clearing the override on leave hands the cursor back to normal handling.
            OverrideCursor = null;
        }

        /// <summary>
        /// Raises the <see cref="MouseMove" /> event.
        /// </summary>
        /// <param name="e">A <see cref="System.Windows.Forms.MouseEventArgs" /> that contains the event data.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Forces the control's own cursor while the mouse is over it.
            OverrideCursor = Cursor;
        }

        /// <summary>
        /// Performs a mouse click on the <see cref="System.Windows.Forms.LinkLabel" />.
        /// </summary>
        public void PerformClick()
        {
            // A control that cannot be selected ignores the call.
            if (!CanSelect)
                return;
            var p = PointToClient(Control.MousePosition);
            // The link is found from the current mouse position, so the result depends on where
            // the pointer is when this is called.
            OnLinkClicked(new LinkLabelLinkClickedEventArgs(PointInLink(p.X, p.Y), Control.MouseButtons));
        }

        /// <summary>
        /// Processes Windows messages.
        /// </summary>
        /// <param name="m">The Windows <see cref="System.Windows.Forms.Message">Message</see> to process.</param>
        protected override void WndProc(ref Message m)
        {
            // The base handles the message first; a theme-change message then reloads the link
            // colours.
            base.WndProc(ref m);
            if (m.Msg == (int) Utils.CM_OfficeThemeChanged) {
                SetColorTheme();
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Copies the Office theme colours in once; unlike Label they are not read live, so they
        /// change only when this runs again.
        /// </summary>
        internal void SetColorTheme()
        {
            LinkColor = Office2007ColorTable.LinkLabelTheme.TextColor.Normal;
            ActiveLinkColor = Office2007ColorTable.LinkLabelTheme.TextColor.Focused;
        }

        #endregion
    }
}
