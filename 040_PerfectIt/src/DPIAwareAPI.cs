using System;
using System.Runtime.InteropServices;

namespace TorvoTor.Controls.Utilities
{
    /// <summary>
    /// Per Monitor DPI Aware API support
    /// https://msdn.microsoft.com/en-us/library/windows/desktop/mt745649a%28v=vs.85%29.aspx
    /// </summary>
    public static class DPIAwareAPI
    {
        #region Delegates

        private delegate IntPtr DGGetWindowDpiAwareContext(IntPtr hwnd);
        private delegate IntPtr DGGetThreadDpiAwareContext();
        private delegate IntPtr DGSetThreadDpiAwareContext(IntPtr newContext);
        private delegate int DGGetDpiForWindow(IntPtr hwnd);
        private delegate int DGGetDpiForMonitor(IntPtr hMonitor, int dpiType, out int dpiX, out int dpiY);
        private delegate int DGGetDpiForSystem();
        private delegate bool DGEnableNonClientDpiScaling(IntPtr hwnd);
        private delegate int DGGetProcessDpiAwareness(IntPtr hProcess, out int awareness); // only for Shcore.dll
        private delegate int DGSetProcessDpiAwareness(int dpiAwareness);                   // only for Shcore.dll
        private delegate bool DGAreDpiAwareContextsEqual(int contextA, int contextB);

        #endregion

        #region Variables

        private static DGGetWindowDpiAwareContext _getWindowDpiAwareContextDelegate = null;
        private static DGGetThreadDpiAwareContext _getThreadDpiAwareContextDelegate = null;
        private static DGSetThreadDpiAwareContext _setThreadDpiAwareContextDelegate = null;
        private static DGGetDpiForWindow _getDpiForWindowDelegate = null;
        private static DGGetDpiForSystem _getDpiForSystemDelegate = null;
        private static DGEnableNonClientDpiScaling _enableNonClientDpiScalingDelegate = null;
        private static DGGetProcessDpiAwareness _getProcessDpiAwarenessDelegate = null;
        private static DGSetProcessDpiAwareness _setProcessDpiAwarenessDelegate = null;
        private static DGGetDpiForMonitor _getDpiForMonitorDelegate = null;
        private static DGAreDpiAwareContextsEqual _areDpiAwareContextsEqualDelegate = null;

        private static IntPtr _moduleUserDll = IntPtr.Zero;
        private static IntPtr _moduleShcoreDll = IntPtr.Zero;
        public static readonly bool IsSupported = false;

        #endregion

        #region Constructor

        static DPIAwareAPI()
        {
            // shcore.dll is looked up before user32.dll, and the two are handled independently, so
            // the process-level and monitor calls can load even when the per-thread context calls
            // are absent.
            _moduleShcoreDll = WinAPI.GetModuleHandle("shcore.dll");

            _moduleUserDll = WinAPI.GetModuleHandle("user32.dll");
            if (_moduleUserDll != IntPtr.Zero)
            {
                _getDpiForSystemDelegate = GetMethodDelegate<DGGetDpiForSystem>("GetDpiForSystem");
                // IsSupported depends only on GetDpiForSystem being exported. The thread and
                // window context delegates are only looked up when it is true, so methods guarded
                // by IsSupported call them without a null check.
                IsSupported = (_getDpiForSystemDelegate != null);
                if (IsSupported)
                {
                    _getWindowDpiAwareContextDelegate = GetMethodDelegate<DGGetWindowDpiAwareContext>("GetWindowDpiAwarenessContext");
                    _getThreadDpiAwareContextDelegate = GetMethodDelegate<DGGetThreadDpiAwareContext>("GetThreadDpiAwarenessContext");
                    _setThreadDpiAwareContextDelegate = GetMethodDelegate<DGSetThreadDpiAwareContext>("SetThreadDpiAwarenessContext");
                    _getDpiForWindowDelegate = GetMethodDelegate<DGGetDpiForWindow>("GetDpiForWindow");
                    _enableNonClientDpiScalingDelegate = GetMethodDelegate<DGEnableNonClientDpiScaling>("EnableNonClientDpiScaling");
                    _areDpiAwareContextsEqualDelegate = GetMethodDelegate<DGAreDpiAwareContextsEqual>("AreDpiAwarenessContextsEqual");
                }
            }

            if (_moduleShcoreDll != IntPtr.Zero)
            {
                _getProcessDpiAwarenessDelegate = GetMethodDelegate<DGGetProcessDpiAwareness>("GetProcessDpiAwareness", _moduleShcoreDll);
                _setProcessDpiAwarenessDelegate = GetMethodDelegate<DGSetProcessDpiAwareness>("SetProcessDpiAwareness", _moduleShcoreDll);
                _getDpiForMonitorDelegate = GetMethodDelegate<DGGetDpiForMonitor>("GetDpiForMonitor", _moduleShcoreDll);
            }
        }

        /// <summary>
        /// Returns null when the export is missing, so every public wrapper checks its delegate and
        /// falls back to a default value.
        /// </summary>
        private static T GetMethodDelegate<T>(string methodName, IntPtr moduleHandle) where T :class
        {
            IntPtr pAddressOfProcedure = WinAPI.GetProcAddress(moduleHandle, methodName);
            if (pAddressOfProcedure != IntPtr.Zero)
                return System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(pAddressOfProcedure, typeof(T)) as T;
            return default(T);
        }

        /// <summary>
        /// Looks the export up in user32.dll, so this overload is only used after _moduleUserDll
        /// has been checked to be non-zero.
        /// </summary>
        private static T GetMethodDelegate<T>(string methodName) where T :class
        {
            return GetMethodDelegate<T>(methodName, _moduleUserDll);
        }

        #endregion

        #region Enum constants
        
        /// <summary>
        /// Process-level awareness values, which are positive. Compare DPIAwarenessContext, whose
        /// values are negative.
        /// </summary>
        public enum DPIAwareness : int
        {
            Invalid = -1,
            UnAware = 0,
            SystemAware = 1,
            PerMonitorAware = 2
        }

        /// <summary>
        /// Thread and window context values are negative, and 0 is invalid. RestoreThreadDPIContext
        /// treats 0 as "nothing to restore".
        /// </summary>
        public enum DPIAwarenessContext : int
        {
            Invalid = 0,
            UnAware = -1,
            SystemAware = -2,
            PerMonitorAware = -3,
            PerMonitorAwareV2 = -4
        }

        public enum MonitorDPIType : int
        {
            Effective = 0,
            Angular = 1,
            Raw = 2,
            /// <summary>
            /// Default shares the value 0 with Effective.
            /// </summary>
            Default = 0
        }

        #endregion

        #region Methods

        /// <summary>
        /// Restores the thread level DPI awareness context to one that it was previously
        /// applied to an outer scope. Requires Win10 Anniversary Edition
        /// </summary>
        /// <param name="context">The DPI_AWARENESS_CONTEXT_XXX returned by a previous call to <see cref="SetThreadDPIContext">
        /// SetThreadDPIContext</see></param>
        public static void RestoreThreadDPIContext(int context)
        {
            // A context of 0 means there is nothing to restore, so the call does nothing. The set
            // is skipped when the thread already uses the wanted context.
            if (IsSupported && context != 0)
            {
                int currentScopeContext = unchecked((int)_getThreadDpiAwareContextDelegate().ToInt64());
                if (currentScopeContext != context)
                    _setThreadDpiAwareContextDelegate(new IntPtr(context));
            }
        }

        /// <summary>
        /// Retrieves the awareness status for a given Window handle. Requires Win10 Anniversary Edition
        /// </summary>
        /// <param name="hwnd">Window handle for which awareness context is required</param>
        /// <returns>Value of one of the DPIAwareness enumeration. -1 if call is not supported</returns>
        public static int GetWindowDpiAwarenessContext(IntPtr hwnd)
        {
            // The -1 fallback is the same number as DPIAwarenessContext.UnAware, so callers cannot
            // tell "unsupported" apart from an unaware window.
            return (_getWindowDpiAwareContextDelegate != null ? unchecked((int)_getWindowDpiAwareContextDelegate(hwnd).ToInt64()) : -1);
        }

        /// <summary>
        /// Retrieves the awareness status for the current thread. Requires Win10 Anniversary Edition
        /// </summary>
        /// <returns>Value of one of the <see cref="DPIAwareness"/> enumeration. -1 if call is not supported</returns>
        public static int GetThreadDpiAwarenessContext()
        {
            return (_getThreadDpiAwareContextDelegate != null ? unchecked((int)_getThreadDpiAwareContextDelegate().ToInt64()) : -1);
        }

        /// <summary>
        /// Sets the DPI awareness for calling thread. Requires Win10 Anniversary Edition 
        /// </summary>
        /// <param name="newContext">DPI awareness to set for the thread</param>
        /// <returns>The previous awareness context for the thread or 0 if it fails</returns>
        public static int SetThreadDpiAwarenessContext(int newContext)
        {
            // 0 is the invalid context, so a result of 0 can be passed to RestoreThreadDPIContext
            // without effect.
            return (_setThreadDpiAwareContextDelegate !=null ? unchecked((int)_setThreadDpiAwareContextDelegate(new IntPtr(newContext)).ToInt64()) : 0);
        }

        /// <summary>
        /// Returns the Dots Per Inch (DPI) setting for a given Window Handle. 1 DPI = 96 PPI
        /// GetDpiForWindow will return the DPI for the window based on the DPI awareness context for the thread,
        /// Make sure thread-level DPI awareness is set before using this. 
        /// Requires Win10 Anniversary Edition
        /// </summary>
        /// <param name="hwnd">Window handle</param>
        /// <returns>A +ve DPI value if sucessful. If not supported, the system DPI</returns>
        public static int GetDpiForWindow(IntPtr hwnd)
        {
            // This relies on the thread's awareness context, which is why SetThreadDPIContext
            // should run first.
            return (_getDpiForWindowDelegate != null ? _getDpiForWindowDelegate(hwnd) : WinAPI.GetSystemDpi());
        }

        /// <summary>
        /// Returns the Dots Per Inch (DPI) setting for a given monitor. 1 DPI = 96 PPI (Pixel Per Inch)
        /// Make sure thread-level DPI awareness is set before using this. 
        /// Requires Win8.1 or later operating system
        /// </summary>
        /// <param name="hMonitor">Monitor handle</param>
        /// <param name="dpiType"><see cref="MonitorDPIType"/> constants to server as a index to the DPI option</param>
        /// <returns>A +ve DPI value if sucessful. On Error returns the system DPI</returns>
        public static int GetDpiForMonitor(IntPtr hMonitor, MonitorDPIType dpiType)
        {
            int horizDPI = 0;
            int vertDPI = 0;
            if (_getDpiForMonitorDelegate != null)
            {
                // Only the horizontal value is returned. A non-zero result means failure, and the
                // code falls back to the system DPI.
                int result = _getDpiForMonitorDelegate(hMonitor, (int)dpiType, out horizDPI, out vertDPI);
                if (result == 0)
                {
                    return horizDPI;
                }
            }
            return WinAPI.GetSystemDpi();
        }

        /// <summary>
        /// Returns the DPI value as per the calling thread's awareness level
        /// </summary>
        public static int GetDpiForSystem()
        {
             return (_getDpiForSystemDelegate != null ? _getDpiForSystemDelegate() : WinAPI.GetSystemDpi());
        }
        /// <summary>
        /// Enables scaling of the non-client area 
        /// </summary>
        public static bool EnableNonClientDpiScaling(IntPtr hwnd)
        {
            // Returns false when the API is absent, the same as a failed call.
            return (_enableNonClientDpiScalingDelegate != null ? _enableNonClientDpiScalingDelegate(hwnd) : false);
        }

        /// <summary>
        /// Sets the per thread DPI awareness mode given a Window handle. This informs GDI drawing functions to
        /// scale the drawing according to the DPI awareness.
        /// </summary>
        /// <param name="contextWindow">A window handle which is per monitor DPI aware</param>
        /// <returns>The previous DPI awareness context of the thread, -1 if not supported</returns>
        public static int SetThreadDPIContext(IntPtr contextWindow)
        {
            // This returns -1 when unsupported, unlike SetThreadDpiAwarenessContext, which returns
            // 0. RestoreThreadDPIContext only skips 0, so a -1 passed back is handled by the
            // IsSupported check instead.
            int oldThreadDPIContext = -1;
            if (IsSupported)
            {
                oldThreadDPIContext = unchecked((int)_getThreadDpiAwareContextDelegate().ToInt64());
                int newThreadDPIContext = unchecked((int)_getWindowDpiAwareContextDelegate(contextWindow).ToInt64());
                // The thread context is changed only when it differs from the window's, to avoid a
                // needless switch.
                if (oldThreadDPIContext != newThreadDPIContext)
                    _setThreadDpiAwareContextDelegate(new IntPtr(newThreadDPIContext));
            }
            return oldThreadDPIContext;
        }
        
        /// <summary>
        /// Gets the DPI awareness setting for the current process
        /// </summary>
        public static int GetProcessDpiAwareness()
        {
            // A zero handle selects the calling process.
            return GetProcessDpiAwareness(System.IntPtr.Zero);
        }
        
        /// <summary>
        /// Gets the DPI awareness settings for the given process handle
        /// </summary>
        /// <param name="hProcess">Windows process handle</param>
        /// <returns>0 if the process is DPI Unaware, 1 if it is system aware and 2 if it is per monitor aware</returns>
        public static int GetProcessDpiAwareness(System.IntPtr hProcess)
        {
            // The result stays 0 (unaware) when the API is missing, and is whatever the call
            // leaves in retVal otherwise. The HRESULT is ignored.
            int retVal = 0;
            if (_getProcessDpiAwarenessDelegate != null) _getProcessDpiAwarenessDelegate(hProcess, out retVal);
            return retVal;
        }

        /// <summary>
        /// Sets the DPI awareness for a process. The state can only be set once as the setting is persistent.
        /// </summary>
        /// <param name="dpiAwareness">One of the value as per the enumeration <see cref="DPIAwareness"/></param>
        /// <returns>The requested awareness value</returns>
        public static int SetProcessDpiAwareness(int dpiAwareness)
        {
            if (_setProcessDpiAwarenessDelegate != null) _setProcessDpiAwarenessDelegate(dpiAwareness);
            // This echoes the requested value whether or not the call succeeded or the API exists.
            return dpiAwareness;
        }

        public static bool AreDpiAwarenessContextsEqual(int contextA, int contextB)
        {
            // Returns false when the API is absent, even if both values are identical.
            if (_areDpiAwareContextsEqualDelegate != null) return _areDpiAwareContextsEqualDelegate(contextA, contextB);
            return false;
        }
        #endregion
    }
}
