/*
 * A tool strip that paints through MainStripRenderer and tracks which MainStripDropDownButtonEx is
 * active and whether one is dropped down. The buttons write IsDroppedDown and ActiveDropDown as
 * they open, close and are hovered. The renderer reads BorderColor and ItemSelectedColor to draw
 * the strip's underline and the highlighted button. Leaving the strip forgets the active button
 * without closing it.
 */
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.Word.TaskPaneUI
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;

    [ToolboxItem(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MainStripEx : ToolStripEx
    {
        #region Fields

        private Color borderColor;
        private Color itemSelectedColor;
        private MainStripDropDownButtonEx activeDropDown;
        internal bool IsDroppedDown;
        private int dpi;

        #endregion

        #region Constructors

        public MainStripEx()
        {
            logger.TraceEnter(".ctor()", null, null, null);
            long start = System.Diagnostics.Stopwatch.GetTimestamp();
            // The default border grey; the BorderColor setter falls back to this same value.
            this.borderColor = Color.FromArgb(206, 206, 206);
            this.itemSelectedColor = Color.FromArgb(74, 120, 176);
            this.activeDropDown = null;
            this.IsDroppedDown = false;
            try
            {
                base.Renderer = new MainStripRenderer();
            }
            catch (System.Exception e)
            {
            object error;
            error = e;
            string[] names = new string[1];
            object[] values = new object[1];
            names[0] = "$exception";
            values[0] = error;
            logger.TraceLeave(".ctor()", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), names, values);

                throw;
            }
            logger.TraceLeave(".ctor()", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);


        }
        #endregion

        #region Properties

        public Color BorderColor
        {
            get { return this.borderColor; }
            set
            {
                // An empty color resets to the default rather than being stored, e.g. assigning
                // Color.Empty yields RGB 206,206,206.
                if (value.IsEmpty)
                    this.borderColor = Color.FromArgb(206, 206, 206);
                else
                    this.borderColor = value;

                // Invalidate forces a repaint so the renderer redraws the underline with the new
                // color.
                this.Invalidate();
            }
        }

        public Color ItemSelectedColor
        {
            get { return this.itemSelectedColor; }
            set
            {
                this.itemSelectedColor = value;
                this.Invalidate();
            }
        }

        internal MainStripDropDownButtonEx ActiveDropDown
        {
            get
            {
                return activeDropDown;
            }
            set
            {
                // Setting the same button again does nothing, which keeps repeated mouse-enter
                // events from re-showing its drop-down.
                if (activeDropDown == value)
                    return;

                // If the previously active button is still open, moving to another button opens
                // the new one's drop-down, so hovering along the strip switches menus.
                if (value != null && activeDropDown != null && activeDropDown.IsOpened)
                    value.ShowDropDown();

                activeDropDown = value;
            }
        }
        #endregion

        #region Methods

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Called after base so the window handle exists when the per-window DPI is queried.
            dpi = TorvoTor.Controls.Utilities.DPIAwareAPI.GetDpiForWindow(Handle);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            this.Cursor = Cursors.Default;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Writes the field, not the property, so leaving the strip never triggers
            // ShowDropDown.
            activeDropDown = null;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }



        #endregion

        #region Statics

        static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(MainStripEx));
        #endregion

    }
}
