using System;
using System.Windows.Forms;

namespace PerfectIt
{
    /// <summary>
    /// Simple IWin32Window wrapper around a window handle.
    /// </summary>
    public class Win32Window : IWin32Window
    {
        /// <summary>
        /// Holds only the raw handle, without owning it or checking it. A zero handle is passed
        /// through as is.
        /// </summary>
        private IntPtr _hwnd = IntPtr.Zero;

        public Win32Window(IntPtr hwnd)
        {
            _hwnd = hwnd;
        }

        public IntPtr Handle
        {
            get
            {
                return _hwnd;
            }
        }
    }
}
