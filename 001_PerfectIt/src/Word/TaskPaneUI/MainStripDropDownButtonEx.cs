/*
 * A drop-down button for a MainStripEx that keeps its owner informed of its open state, so the
 * strip can behave like a menu bar. Opening sets IsOpened, marks the owner as dropped down and
 * makes this button the owner's active drop-down. Closing clears both flags. Hovering also makes
 * this button active, and the owner's setter then opens this button's menu if the previously
 * active one is still open. While the owner reports a drop-down open, CanSelect returns false.
 */
#pragma warning disable
using TorvoTor.Logging.NLog.Tracer.Adapters;
namespace PerfectIt.Word.TaskPaneUI
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;

    [ToolboxItem(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MainStripDropDownButtonEx : ToolStripDropDownButton
    {

        #region Constructors
        public MainStripDropDownButtonEx()
        {
            // The start timestamp taken here is passed to both TraceLeave calls so the logger can
            // time the constructor on the normal path and on the failing one.
            logger.TraceEnter(".ctor()", (System.Tuple<string, string>[])null, (string[])null, (object[])null);
            long start = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {

            }
            catch (System.Exception e)
            {
            // A failure is logged with the exception object under the name $exception and then
            // rethrown, so a leave trace is written whether or not construction succeeds.
            object error;
            error = e;
            string[] names = new string[1];
            object[] values = new object[1];
            names[0] = "$exception";
            values[0] = error;
            logger.TraceLeave(".ctor()", (System.Tuple<string, string>[])null, start, System.Diagnostics.Stopwatch.GetTimestamp(), names, values);

                throw;
            }
            logger.TraceLeave(".ctor()", (System.Tuple<string, string>[])null, start, System.Diagnostics.Stopwatch.GetTimestamp(), (string[])null, (object[])null);


        }
        #endregion

        #region Properties

        public bool IsOpened { get; private set; }

        /// <summary>
        /// Selection is refused while the owning MainStripEx has a drop-down open; with any other
        /// owner, or none, the base rule decides.
        /// </summary>
        public override bool CanSelect
        {
            get
            {
                var owner = this.Owner as MainStripEx;
                if (owner != null)
                    return !owner.IsDroppedDown;
                return base.CanSelect;
            }
        }
        #endregion

        #region Methods

        protected override void OnDropDownOpened(EventArgs e)
        {
            base.OnDropDownOpened(e);

            IsOpened = true;

            var owner = this.Owner as MainStripEx;
            if (owner != null)
            {
                owner.IsDroppedDown = true;
                owner.ActiveDropDown = this;
            }
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            // State is cleared before base.OnDropDownClosed raises the closed event, so its
            // handlers already see IsOpened false and the owner no longer dropped down;
            // ActiveDropDown is left pointing at this button.
            IsOpened = false;

            var owner = this.Owner as MainStripEx;
            if (owner != null)
            {
                owner.IsDroppedDown = false;
            }

            base.OnDropDownClosed(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            var owner = this.Owner as MainStripEx;
            if (owner != null)
            {
                owner.ActiveDropDown = this;
            }
        }
        #endregion

        #region Statics

        static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(MainStripDropDownButtonEx));

        #endregion

    }
}
#pragma warning restore
