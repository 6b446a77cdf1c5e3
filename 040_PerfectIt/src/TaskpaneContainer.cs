/*
 * Add-in Express task pane container whose background and padding depend on the running Office
 * host, as read from the add-in module instance taken at construction. With host major version 16
 * or later and the light gray scheme, it uses the theme region's background. From version 15 on,
 * it reports a fixed top padding of 10, scaled by Utils.GetDPISize.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using AddinExpress.Extensions;
using AddinExpress.MSO;
using TorvoTor.Controls;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt
{
	public class TaskpaneContainer : ADXContainerControlWD
	{
		private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(TaskpaneContainer));

		private AddinModule _controller;
		private Padding _topPadding;


		public TaskpaneContainer() : base()
		{
			Logger.TraceEnter();
			var startTime = Stopwatch.GetTimestamp();
            // The overridden getters read this, so AddinModule.CurrentInstance must exist before
            // this control is built; otherwise BackColor and Padding throw.
            _controller = AddinModule.CurrentInstance;
			_topPadding = new Padding(0, Utils.GetDPISize(10), 0, 0);
			try {
			}
			catch (Exception ex)
			{
				Logger.TraceLeave(startTime,
				                  null,
				                  new string[] { "exception", },
				                  new object[] { ex, });
				throw;
			}
			Logger.TraceLeave(startTime);
		}

        public override Color BackColor
        {
            get
            {
                if ((_controller.HostMajorVersion >= 16) &&
                    (_controller.OfficeColorScheme == OfficeColorScheme.mdLightGray))
                {
                    return ThemeStyle.Region.BackColor;
                }
                else
                {
                    return base.BackColor;
                }
            }
        }

        /// <summary>
        /// Only the getter is overridden, so a Padding assigned to this control is kept by the base
        /// but ignored on hosts from version 15 on.
        /// </summary>
        public override Padding Padding
        {
            get
            {
                if (_controller.HostMajorVersion >= 15)
					return _topPadding;
				else
					return base.Padding;
            }
        }
    }
}
