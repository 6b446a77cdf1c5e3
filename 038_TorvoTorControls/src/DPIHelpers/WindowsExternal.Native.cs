using System;
using System.Runtime.InteropServices;

namespace TorvoTor.Controls.DPIHelpers
{
    internal static partial class WindowsExternal
    {
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "GetDpiForWindow")]
        private static extern int GetDpiForWindowNative(IntPtr hWnd);

        /// <summary>
        /// Falls back to the screen DPI where the call is missing (before Windows 10 1607, and
        /// under Mono).
        /// </summary>
        public static int GetDpiForWindow(IntPtr hWnd)
        {
            try { return GetDpiForWindowNative(hWnd); }
            catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
            {
                return GetScreenDpiOrDefault();
            }
        }

        /// <summary>
        /// GetScreenDpi, or 96 where user32/gdi32 are missing (Mono).
        /// </summary>
        private static int GetScreenDpiOrDefault()
        {
            try { return GetScreenDpi(); }
            catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
            {
                return 96;
            }
        }
    }
}
