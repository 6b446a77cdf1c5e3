/*
 * Paints MainStripEx and its menus. Drop-down menus keep the professional renderer's defaults. The
 * top-level strip gets no background, a single horizontal line in BorderColor, theme text colours
 * for its buttons, and a filled highlight on a button that is hovered or open.
 */
using TorvoTor.Controls;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Logging.NLog.Tracer.Attributes;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PerfectIt.TaskPaneUI
{
  [TraceLogger]
  [ComVisible(false)]
  [ToolboxItem(false)]
  public class MainStripRenderer : ToolStripProfessionalRenderer
  {
    public MainStripRenderer()
    {
    }

    protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
    {
      // Non-drop-down strips skip background painting entirely, so whatever is behind the strip
      // shows through.
      if (e.ToolStrip is ToolStripDropDown) base.OnRenderToolStripBackground(e);
    }

    protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
    {
      if (e.ToolStrip is ToolStripDropDown) base.OnRenderToolStripBorder(e);
      else
      {
        MainStripEx mainStripEx = e.ToolStrip as MainStripEx;
        if (mainStripEx != null)
        {
          Rectangle affectedBounds = e.AffectedBounds;
          // The line sits on the last pixel row of the first item: an item with Bottom 24 gives y
          // = 23. With no items, Height is used instead.
          var item = ((ToolStrip)mainStripEx).Items.Count > 0 ? ((ToolStrip)mainStripEx).Items[0] : null;

          int num = item != null ? item.Bounds.Bottom - 1 : ((Control)mainStripEx).Height;
          // The pen is disposed right after the single line is drawn.
          Pen pen = new Pen(mainStripEx.BorderColor);
          e.Graphics.DrawLine(pen, new Point(affectedBounds.Left, num), new Point(affectedBounds.Right, num));
          pen.Dispose();
        }
      }
    }

    protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
    {
      if (e.ToolStrip is ToolStripDropDown)
      {
        Rectangle textRectangle = e.TextRectangle;
        // Only the height changes: it becomes the item height minus its vertical padding. For
        // example, an item 26 high with 2 + 2 padding gets a 22-pixel text box.
        e.TextRectangle = new Rectangle(textRectangle.Location, new Size(textRectangle.Width, e.Item.Height - e.Item.Padding.Vertical));
        base.OnRenderItemText(e);
      }
      else
      {
        MainStripDropDownButtonEx mainStripDropDownButtonEx = e.Item as MainStripDropDownButtonEx;
        if (mainStripDropDownButtonEx != null)
        {
          // An open button keeps the text colour already in e. Otherwise a hovered button uses the
          // theme's focused colour and any other uses the normal colour.
          if (!mainStripDropDownButtonEx.IsOpened)
          {
            if (mainStripDropDownButtonEx.Selected) e.TextColor = global::TorvoTor.Controls.ThemeStyle.TopMenuButton.TextColor.Focused;
            else e.TextColor = global::TorvoTor.Controls.ThemeStyle.TopMenuButton.TextColor.Normal;
          }
        }
        base.OnRenderItemText(e);
      }
    }


    protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
    {
      if (e.Item.Owner is ToolStripDropDown) base.OnRenderDropDownButtonBackground(e);
      else
      {
        // The base background is drawn first and the highlight is painted over it.
        base.OnRenderDropDownButtonBackground(e);
        MainStripDropDownButtonEx mainStripDropDownButtonEx = e.Item as MainStripDropDownButtonEx;
        if (mainStripDropDownButtonEx != null && (mainStripDropDownButtonEx.Selected || mainStripDropDownButtonEx.IsOpened))
        {
          MainStripEx mainStripEx = e.ToolStrip as MainStripEx;
          if (mainStripEx != null)
          {
            ToolStripDropDownButton toolStripDropDownButton = e.Item as ToolStripDropDownButton;
            // The rectangle is in the item's own coordinates, inset 1 pixel on each side: a 60×24
            // button is filled at (1,1) with size 58×22.
            Rectangle rect = new Rectangle(Point.Empty, toolStripDropDownButton.Size);
            rect.Inflate(-1, -1);
            // An open button is filled white even when it is also hovered; a button that is only
            // hovered gets ItemSelectedColor.
            SolidBrush solidBrush = new SolidBrush((mainStripDropDownButtonEx.IsOpened) ? Color.White : mainStripEx.ItemSelectedColor);
            e.Graphics.FillRectangle(solidBrush, rect);
            solidBrush.Dispose();
          }
        }
      }
    }
  }



}
