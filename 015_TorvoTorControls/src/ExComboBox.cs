/*
 * A drop-down-list combo box that keeps its height at least a DPI-scaled 1.4 times ItemHeight.
 * SetHeight raises the selection field height one step at a time through CB_SETITEMHEIGHT until
 * the control is tall enough. It runs after handle creation, on every move and resize, and on each
 * change of ItemHeight. The accessible object reports the current text as the name, or null when
 * that text is blank.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;


using TorvoTor.Controls.Utilities;
using TorvoTor.Controls.Helpers;



namespace TorvoTor.Controls
{
    /// <summary>
    /// Combo box control.
    /// </summary>
    /// 
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ExComboBox : ComboBox
    {
        /// <summary>
        /// Blocks re-entry, because the height messages resize the control and OnResize then calls
        /// SetHeight again.
        /// </summary>
        private bool ContentSizeGuardActive;
        /// <summary>
        /// Zero until the handle exists, so SetHeight sends nothing before then.
        /// </summary>
        IntPtr HComboID = IntPtr.Zero;

        private int itemHeight = 13;
        private int _dpi = Utils.DPI;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExComboBox"/> class.
        /// </summary>
        public ExComboBox() : base()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new ExComboBoxAccessibleObject(this);
        }

        [DefaultValue(true)]
        public int ItemHeight
        {
            get
            {
                return itemHeight;
            }
            set
            {
                if (this.itemHeight != value)
                {
                    this.itemHeight = value;
                    SetHeight(this.itemHeight);
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            HComboID = this.Handle;
            SetHeight(this.itemHeight);
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            SetHeight(this.itemHeight);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SetHeight(this.itemHeight);
        }

        private void SetHeight(int itemHeight)
        {
            if (ContentSizeGuardActive)
            {
                return;
            }

            ContentSizeGuardActive = true;
            // Target height before DPI scaling; the default 13 gives 13 * 1.4 = 18.2.
            var confBoxHeight = Utils.GetDPISize(itemHeight * 1.4f);

            if (HComboID != IntPtr.Zero)
            {
                // Only the local copy of the height grows, so the ItemHeight field keeps its
                // value. A wParam of -1 addresses the selection field, not the list items.
                while (Height < confBoxHeight)
                {
                    // win api calls
                    WinAPI.SendMessage(HComboID, WinAPI.CB_SETITEMHEIGHT, (IntPtr)(-1), (IntPtr)itemHeight);
                    itemHeight++;
                }
            }

            ContentSizeGuardActive = false;
        }

    }


    public class ExComboBoxAccessibleObject : Control.ControlAccessibleObject
    {
        private readonly ExComboBox _comboBox;

        public ExComboBoxAccessibleObject(ExComboBox exComboBox) : base(exComboBox)
        {
            _comboBox = exComboBox;
        }

        public override string Name
        {
            get
            {
                var text = _comboBox?.Text;
                return string.IsNullOrWhiteSpace(text) ? null : text;
            }
        }
    }
}
