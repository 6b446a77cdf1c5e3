/*
 * A custom Windows Forms control that paints itself as a filled rounded rectangle with an outline
 * and centred text. Each appearance setter stores the new value, rebuilds the cached brush or pen
 * it feeds, and calls Invalidate so that OnPaint redraws with the current objects. OnPaint insets
 * the drawing rectangle by half the border width. PerformClick raises Click from code, but only
 * when the control can currently be selected.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TorvoTor.PerfectIt.UI.Winforms.Components
{
    [ComVisible(false)]
    public class RoundedButton : UserControl
    {
        /// <summary>
        /// Corner radius in pixels, passed to both rounded-rectangle calls in OnPaint.
        /// </summary>
        private int _Radius = 8;
        /// <summary>
        /// Cached so that OnPaint does not allocate a brush on every repaint. SurfaceColor replaces
        /// it.
        /// </summary>
        private SolidBrush _SurfaceBrush = new SolidBrush(SystemColors.Control);
        private Color _SurfaceColor = SystemColors.Control;
        private Color _BorderColor = SystemColors.Control;
        /// <summary>
        /// Rebuilt from _BorderColor and _BorderWidth whenever either of them is set, so the pen
        /// always reflects the latest pair.
        /// </summary>
        private Pen _BorderPen = new Pen(ControlPaint.Light(SystemColors.Control, 0), 0);
        private float _BorderWidth = 1;

        public RoundedButton() : base()
        {

        }

        /// <summary>
        /// Set the radius of the rounded area
        /// </summary>
        /// <returns>The default is 8 pixels.</returns>
        public int Radius
        {
            get
            {
                return _Radius;
            }
            set
            {
                _Radius = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Control the color of the surface
        /// </summary>
        public Color SurfaceColor
        {
            get
            {
                return _SurfaceColor;
            }
            set
            {
                _SurfaceColor = value;
                _SurfaceBrush = new SolidBrush(value);
                Invalidate();
            }
        }

        /// <summary>
        /// Control the border color
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return _BorderColor;
            }
            set
            {
                _BorderColor = value;
                _BorderPen = new Pen(ControlPaint.Light(_BorderColor, 0), _BorderWidth);
                Invalidate();
            }
        }

        /// <summary>
        /// Control the width of the border
        /// </summary>
        public float BorderWidth
        {
            get
            {
                return _BorderWidth;
            }
            set
            {
                _BorderWidth = value;
                _BorderPen = new Pen(ControlPaint.Light(_BorderColor, 0), _BorderWidth);
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // A pen stroke is centred on the path, so the shape is inset by half the border width.
            // With Width 100, Height 30 and BorderWidth 3, the rectangle is (1, 1, 97, 27). The
            // cast truncates before dividing, so BorderWidth 1.5 gives an offset of 0.
            Rectangle rectangle = new Rectangle((int)BorderWidth / 2, (int)BorderWidth / 2, Width - (int)BorderWidth, Height - (int)BorderWidth);
            // The fill comes first so that the outline is drawn on top of the fill's edge.
            graphics.FillRoundedRectangle(_SurfaceBrush, rectangle, Radius);
            graphics.DrawRoundedRectangle(_BorderPen, rectangle, Radius);
            if (!string.IsNullOrEmpty(Text))
            {
                // SurfaceColor is passed as the text background so that the area behind the glyphs
                // matches the fill.
                TextRenderer.DrawText(graphics, Text, Font, rectangle, ForeColor, SurfaceColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        public void PerformClick()
        {
            // CanSelect is false when the control or a parent is hidden or disabled, so clicks
            // cannot be raised from code in those states.
            if (CanSelect)
            {
                OnClick(System.EventArgs.Empty);
            }
        }
    }
}
