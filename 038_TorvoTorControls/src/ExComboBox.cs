/*
 * Provides a ComboBox fixed to DropDownList style that drives the native item height itself.
 * Whenever the handle is created, the control moves or resizes, or ItemHeight changes, it sends
 * CB_SETITEMHEIGHT, raising the height by one each time, until the control is at least 1.4 times
 * the item height after DPI scaling.
 */
using TorvoTor.Controls.Utilities;
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TorvoTor.Controls
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ExComboBox : ComboBox
    {
        // Public

        public ExComboBox() {
            // DropDownList style leaves only selection from the list, with no typed text.
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        [DefaultValue(true)]
        public int ItemHeight
        {
            get
            {
                return this._itemHeight;
            }
            set
            {
                // Setting the same height again sends no messages.
                if (this._itemHeight != value)
                {
                    this._itemHeight = value;
                    this.SetItemHeight2(this._itemHeight);
                }
            }
        }

        // Protected
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The handle is cached because SetItemHeight2 does nothing while it is IntPtr.Zero.
            m_hWnd = Handle;
            SetItemHeight2(_itemHeight);

            
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            // The height is re-applied after moves and resizes.
            SetItemHeight2(_itemHeight);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SetItemHeight2(_itemHeight);
        }

        // Private
        private void SetItemHeight2(int height)
        {
            const uint CB_SETITEMHEIGHT = 0x0153;

            // Each CB_SETITEMHEIGHT can resize the control and so call OnResize again; this flag
            // stops that nested call.
            if (bInvoking == true)
                return;

            bInvoking = true;

            // The target comes from the _itemHeight field, while the parameter only gives the
            // first height sent. For example, 13 × 1.4 = 18.2, scaled by GetDPISize and truncated
            // when compared with Height.
            float dpiheight = Utils.GetDPISize(_itemHeight * 1.4f);
            if (m_hWnd != IntPtr.Zero)
            {
                while (Height < (int)dpiheight)
                {
                    // A wParam of -1 sets the height of the selection field rather than of the
                    // list items.
                    WinAPI.SendMessage(m_hWnd, CB_SETITEMHEIGHT, new IntPtr(-1), new IntPtr(height));
                    height++;
                }
            }
            // The guard is cleared only after the loop ends.
            bInvoking = false;
        }

        // Variables
        bool bInvoking;
        IntPtr m_hWnd = IntPtr.Zero;
        int _itemHeight = 13;

        int _dpi = Utils.DPI;
    }
}
