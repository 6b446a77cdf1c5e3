/*
 * Native DPI helpers: named DPI awareness context values, and queries for the desktop's DPI or a
 * control window's DPI.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TorvoTor.Controls.DPIHelpers
{
    internal static partial class WindowsExternal
    {
        public static int DpiAwarenessContextUnaware = -1;
        public static int DpiAwarenessContextSystemAware = -2;
        public static int DpiAwarenessContextPerMonitorAware = -3;
        public static int DpiAwarenessContextPerMonitorV2Aware = -4;
        public static int DpiAwarenessContextPerMonitorAwareV2 = -4;
        public static int DpiAwarenessContextUnawareGdiScaled = -5;

        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        private static extern int ReleaseScreenDc(IntPtr hWnd, IntPtr hDC);

        public static int GetScreenDpi()
        {
            // GetDC with a null window gives the screen device context, which is released after
            // reading the horizontal pixels per inch.
            IntPtr desktopDc = IntPtr.Zero;
            desktopDc = DPIHelpers.WindowsExternal.GetDC(desktopDc);
            int DPI = DPIHelpers.WindowsExternal.GetDeviceCaps(desktopDc, 88); // 88 = LOGPIXELSX
            ReleaseScreenDc(IntPtr.Zero, desktopDc);

            return DPI;
        }

        /// <summary>
        /// Reading Handle creates the window if it does not exist yet, so this works before the
        /// control is shown.
        /// </summary>
        public static int GetHandleDpi(Control Ctrl)
            => GetDpiForWindow(Ctrl.Handle);
    }
}
