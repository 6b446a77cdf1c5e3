/*
 * A professional renderer that draws drop-down menus the standard way but replaces the look of the
 * top-level MainStripEx. The strip itself gets no background, only a one-pixel line in BorderColor
 * under its first item. Its MainStripDropDownButtonEx items get theme text colors while closed and
 * a filled highlight while hovered or open. Each override checks whether the strip being drawn is
 * a ToolStripDropDown to choose between base drawing and the custom path.
 */
#pragma warning disable

using TorvoTor.Controls;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace PerfectIt.Word.TaskPaneUI
{
	#region Classes

	[ToolboxItem(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MainStripRenderer : ToolStripProfessionalRenderer
	{
		#region Fields
		#endregion
		#region Constructor
		public MainStripRenderer()
		{
            logger.TraceEnter(".ctor()", (System.Tuple<string, string>[])null, (string[])null, (object[])null);
            long start = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
				
			}
		catch (System.Exception e)
		{ 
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
		#endregion
		#region Methods
		protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
		{
            // Only drop-downs get the base background; by skipping the base call for any other
            // strip, the renderer leaves the main strip's background unpainted.
            if (e.ToolStrip is ToolStripDropDown)
            {
                base.OnRenderToolStripBackground(e);                
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripDropDown)
               base.OnRenderToolStripBorder(e);
            else
            {
                var mainStripEx = e.ToolStrip as MainStripEx;
                if (mainStripEx != null)
                {
                    var rect = e.AffectedBounds;
                    // The line sits one pixel above the bottom of the first item's bounds, e.g.
                    // bounds ending at y=30 give a line at y=29. If Items[0] yields null, the
                    // strip's full Height is used instead.
                    var height = mainStripEx.Items[0]?.Bounds.Bottom - 1 ?? mainStripEx.Height;
                    var pen = new Pen(mainStripEx.BorderColor);
                    e.Graphics.DrawLine(pen, new Point(rect.Left, height), new Point(rect.Right, height));
                    pen.Dispose();
                }
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripDropDown)
            {
                var textRect = e.TextRectangle;
                // Keeps the text's origin and width but sets its height to the item height minus
                // vertical padding, e.g. a 30-pixel item with 2+2 padding gets a 26-pixel text
                // box.
                e.TextRectangle = new Rectangle(textRect.Location, new Size(textRect.Width, e.Item.Height - e.Item.Padding.Vertical));
                base.OnRenderItemText(e);

            }
            else
            {
                var item = e.Item as MainStripDropDownButtonEx;
                if (item != null)
                {
                    // While the button is open, the text color is left as supplied. Otherwise
                    // Selected chooses between the theme's focused and normal colors.
                    if (!item.IsOpened)
                    {
                        if (item.Selected)
                            e.TextColor = ThemeStyle.TopMenuButton.TextColor.Focused;
                        else
                            e.TextColor = ThemeStyle.TopMenuButton.TextColor.Normal;


                    }
                }
                base.OnRenderItemText(e);

            }
        }

        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.Owner is ToolStripDropDown)
                base.OnRenderDropDownButtonBackground(e);
            else
            {
                // The base background is drawn first, so the custom fill below is painted over it.
                base.OnRenderDropDownButtonBackground(e);
                var button = e.Item as MainStripDropDownButtonEx;
                if (button != null && (button.Selected || button.IsOpened))
                {
                    var mainStrip = e.ToolStrip as MainStripEx;
                    if (mainStrip != null)
                    {
                        var dropDownButton = e.Item as ToolStripDropDownButton;
                        // The rectangle is in item coordinates from 0,0 and shrunk by one pixel on
                        // each side, e.g. an 80x27 button is filled at 1,1 with size 78x25.
                        var rect = new Rectangle(Point.Empty, dropDownButton.Size);
                        rect.Inflate(-1, -1);
                        // White while the button's menu is open, the strip's ItemSelectedColor
                        // while it is only hovered.
                        var brush = new SolidBrush(button.IsOpened ? Color.White : mainStrip.ItemSelectedColor);
                        e.Graphics.FillRectangle(brush, rect);
                        brush.Dispose();
                    }
                   
                }
            }
		}
		#endregion
		#region Statics
		static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(MainStripRenderer));
		#endregion
	}

	#endregion
}
#pragma warning restore
