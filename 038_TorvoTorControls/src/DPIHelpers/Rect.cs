using System.Runtime.InteropServices;

namespace TorvoTor.Controls.DPIHelpers
{
    /// <summary>
    /// Native RECT: edges, not a size (see RectExtensions.Width/Height).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Rect
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
