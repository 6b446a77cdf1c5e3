/*
 * Converts a Rectangle to a Rect by its four edges and derives the Rect's width and height from
 * them; for example, Left 10 and Right 110 give 100.
 */
using System.Drawing;

namespace TorvoTor.Controls.DPIHelpers
{
    public static class RectExtensions
    {
        public static Rect ToRect(this Rectangle R) => new Rect()
        {
            Left = R.Left,
            Top = R.Top,
            Right = R.Right,
            Bottom = R.Bottom
        };

        public static int Width(this Rect R) => R.Right - R.Left;

        public static int Height(this Rect R) => R.Bottom - R.Top;
    }
}
