/*
 * A drop-down-list combo box that keeps its height at least 1.4 times the item height, converted
 * by the utility pixel conversion. The check runs when the handle is created and on every move or
 * resize. Each pass sends CB_SETITEMHEIGHT and raises the sent height by one until Height reaches
 * the target.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;

namespace PerfectIt
{
    [ComVisible(false)]
    public class ExComboBox : ComboBox
    {
        private IntPtr _cbHandle = IntPtr.Zero;
        private int _itemHeight = 13;
        /// <summary>
        /// Re-entry guard: a call to SetHeight made while another is still running returns at once,
        /// so the height changes it causes cannot start a second loop.
        /// </summary>
        private bool _setting = false;
        private int _curDPI = Utils.DPI;

        public ExComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Height of each item in combo box
        /// </summary>
        [DefaultValue(true)]
        public int ItemHeight
        {
            get { return _itemHeight; }
            set
            {
                if (_itemHeight != value)
                {
                    _itemHeight = value;
                    SetHeight(_itemHeight);
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _cbHandle = Handle;
            SetHeight(_itemHeight);
        }
        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            SetHeight(_itemHeight);
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SetHeight(_itemHeight);
        }

        private void SetHeight(int itemHeight)
        {
            if (_setting) return;
            _setting = true;
            // Uses the field, not the parameter, so the target always follows ItemHeight. For
            // example, 13 gives 18.2 before conversion, and the result is compared as an int.
            float requiredHeight = Utils.ConvertRawPixelsF(_itemHeight * 1.4f);
            if (_cbHandle != IntPtr.Zero)
            {
                while (Height < (int)requiredHeight)
                {
                    // A wParam of -1 addresses the selection field rather than the list items,
                    // which is what changes Height.
                    WinAPI.SendMessage(_cbHandle, (uint)WinAPI.CB_SETITEMHEIGHT, (IntPtr)(-1), (IntPtr)itemHeight);
                    itemHeight++;
                }
            }
            _setting = false;
        }
    }
}
