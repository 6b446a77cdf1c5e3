/*
 * Declares two user32 calls: one compares two DPI awareness contexts, and the other sets the
 * calling thread's context and returns the context it replaced.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.Controls.DPIHelpers
{
    internal static class DpiNativeMethods
    {
        [DllImport("user32.dll")]
        public static extern bool AreDpiAwarenessContextsEqual(IntPtr dpiContextA, IntPtr dpiContextB);

        [DllImport("user32.dll")]
        public static extern IntPtr SetThreadDpiAwarenessContext(IntPtr dpiContext);
    }
}
