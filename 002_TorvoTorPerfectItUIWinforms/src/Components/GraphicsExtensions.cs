/*
 * Builds a GraphicsPath outlining a rounded rectangle and then fills it or strokes its outline.
 * Both public methods share one private path builder and dispose the path as soon as they have
 * drawn it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TorvoTor.PerfectIt.UI.Winforms.Components
{
    /// <summary>
    /// Rounded rectangles for Graphics: corners are quarter circles of the given radius, clamped
    /// to half the shorter side.
    /// </summary>
    public static class GraphicsExtensions
    {
        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, Rectangle bounds, int radius)
        {
            using (GraphicsPath path = RoundedRectangle(bounds, radius))
            {
                graphics.FillPath(brush, path);
            }
        }

        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, Rectangle bounds, int radius)
        {
            using (GraphicsPath path = RoundedRectangle(bounds, radius))
            {
                graphics.DrawPath(pen, path);
            }
        }

        private static GraphicsPath RoundedRectangle(Rectangle bounds, int radius)
        {
            var path = new GraphicsPath();
            // The corner box is clamped to the smaller side. For example, radius 10 on a 100×12
            // rectangle gives min(20, 12) = 12, so each corner arc has radius 6.
            int diameter = System.Math.Min(2 * radius, System.Math.Min(bounds.Width, bounds.Height));
            // A zero or negative radius, or a rectangle with zero width or height, gives a plain
            // rectangular path with no arcs.
            if (diameter <= 0)
            {
                path.AddRectangle(bounds);
                return path;
            }

            var arc = new Rectangle(bounds.Location, new Size(diameter, diameter));
            // The arcs go clockwise from the top-left corner, starting at 180° and sweeping 90°
            // each time. Only one coordinate of the arc box moves per step, so the box visits each
            // corner in turn, and AddArc joins consecutive arcs with the straight edges.
            path.AddArc(arc, 180, 90);
            arc.X = bounds.Right - diameter;
            path.AddArc(arc, 270, 90);
            arc.Y = bounds.Bottom - diameter;
            path.AddArc(arc, 0, 90);
            arc.X = bounds.Left;
            path.AddArc(arc, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
