using System;

namespace TorvoTor.Controls.DPIHelpers
{
    /// <summary>
    /// Thread DPI awareness switching, as in WinForms' own (internal) DpiHelper.
    /// </summary>
    public static class DpiHelper
    {
        public static readonly DPI_AWARENESS_CONTEXT DPI_AWARENESS_CONTEXT_UNAWARE = (IntPtr)(-1);
        public static readonly DPI_AWARENESS_CONTEXT DPI_AWARENESS_CONTEXT_SYSTEM_AWARE = (IntPtr)(-2);
        public static readonly DPI_AWARENESS_CONTEXT DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE = (IntPtr)(-3);
        public static readonly DPI_AWARENESS_CONTEXT DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2 = (IntPtr)(-4);

        /// <summary>
        /// Sets the calling thread's awareness and returns the previous context. Where the call
        /// does not exist (before Windows 10 1607, and under Mono) nothing changes and the result
        /// is the zero context, which restores nothing.
        /// </summary>
        public static DPI_AWARENESS_CONTEXT SetThreadDpiAwareness(DPI_AWARENESS_CONTEXT context)
        {
            try
            {
                return DpiNativeMethods.SetThreadDpiAwarenessContext(context);
            }
            catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
            {
                return IntPtr.Zero;
            }
        }
    }
}
