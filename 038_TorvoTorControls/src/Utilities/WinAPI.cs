using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace TorvoTor.Controls.Utilities
{
	/// <summary>
	/// user32/kernel32/gdi32 calls used by the controls and the add-in. Under Mono the user32
	/// entry points do not exist; the calls made while a form opens fall back to neutral values
	/// there instead of throwing.
	/// </summary>
	public static class WinAPI
	{
		public const int WM_DESTROY = 0x0002;
		public const int WM_NCHITTEST = 0x0084;
		public const int WM_LBUTTONDOWN = 0x0201;
		public const int WM_USER = 0x0400;
		public const int HTLEFT = 10;
		public const int HTBOTTOMRIGHT = 17;
		public const int WH_CALLWNDPROC = 4;
		public const int VK_ESCAPE = 0x1B;
		public const uint CB_SETITEMHEIGHT = 0x0153;
		public const uint TVM_SETEXTENDEDSTYLE = TreeViewMessages.TVM_SETEXTENDEDSTYLE;
		private const int LOGPIXELSX = 88;

		public static class TreeViewMessages
		{
			public const uint TV_FIRST = 0x1100;
			public const uint TVM_SETEXTENDEDSTYLE = TV_FIRST + 44;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct ICONINFO
		{
			public bool fIcon;
			public int xHotspot;
			public int yHotspot;
			public IntPtr hbmMask;
			public IntPtr hbmColor;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct TV_ITEM
		{
			public uint mask;
			public IntPtr hItem;
			public uint state;
			public uint stateMask;
			public IntPtr pszText;
			public int cchTextMax;
			public int iImage;
			public int iSelectedImage;
			public int cChildren;
			public IntPtr lParam;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct CWPSTRUCT
		{
			public IntPtr lParam;
			public IntPtr wParam;
			public int message;
			public IntPtr hWnd;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct WINDOWPOS
		{
			public IntPtr hwnd;
			public IntPtr hwndInsertAfter;
			public int x;
			public int y;
			public int cx;
			public int cy;
			public uint flags;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct NCCALCSIZE_PARAMS
		{
			public RECT rect0;
			public RECT rect1;
			public RECT rect2;
			public IntPtr lppos;
		}

		public delegate int HookProc(int nCode, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll", EntryPoint = "PostMessage")]
		private static extern bool PostMessageNative(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		private static extern IntPtr SendMessageNative(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, ref TV_ITEM lParam);

		[DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
		private static extern IntPtr GetActiveWindowNative();

		[DllImport("user32.dll", EntryPoint = "GetWindowRect")]
		private static extern bool GetWindowRectNative(IntPtr hWnd, out RECT rect);

		[DllImport("user32.dll", EntryPoint = "EnableWindow")]
		private static extern bool EnableWindowNative(IntPtr hWnd, bool enable);

		[DllImport("user32.dll", EntryPoint = "GetFocus")]
		private static extern IntPtr GetFocusNative();

		[DllImport("user32.dll")]
		public static extern IntPtr SetCursor(IntPtr hCursor);

		[DllImport("user32.dll", EntryPoint = "GetWindowDC")]
		private static extern IntPtr GetWindowDCNative(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint = "ReleaseDC")]
		private static extern int ReleaseDCNative(IntPtr hWnd, IntPtr hDC);

		[DllImport("user32.dll", EntryPoint = "GetDC")]
		private static extern IntPtr GetDC(IntPtr hWnd);

		[DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
		private static extern int GetDeviceCaps(IntPtr hdc, int index);

		[DllImport("user32.dll", EntryPoint = "GetIconInfo")]
		private static extern bool GetIconInfoNative(IntPtr hIcon, out ICONINFO iconInfo);

		[DllImport("user32.dll", EntryPoint = "CreateIconIndirect")]
		private static extern IntPtr CreateIconIndirectNative(ref ICONINFO icon);

		[DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
		private static extern IntPtr GetDesktopWindowNative();

		[DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "FindWindowEx")]
		private static extern IntPtr FindWindowExNative(IntPtr hwndParent, IntPtr hwndChildAfter, string className, string windowTitle);

		[DllImport("user32.dll")]
		private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

		[DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "GetClassName")]
		private static extern int GetClassNameNative(IntPtr hWnd, StringBuilder className, int maxCount);

		[DllImport("user32.dll", SetLastError = true)]
		public static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);

		[DllImport("user32.dll")]
		public static extern bool UnhookWindowsHookEx(IntPtr hhk);

		[DllImport("user32.dll")]
		public static extern int CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

		[DllImport("kernel32.dll")]
		public static extern uint GetCurrentThreadId();

		[DllImport("kernel32.dll", CharSet = CharSet.Auto, EntryPoint = "GetModuleHandle")]
		private static extern IntPtr GetModuleHandleNative(string moduleName);

		[DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
		public static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

		/// <summary>
		/// Where user32 is missing (Mono) the message goes to the window's control after the message being handled,
		/// through the control's message queue (BeginInvoke), as a posted message does; false when the window has no control.
		/// </summary>
		public static bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
		{
			try { return PostMessageNative(hWnd, msg, wParam, lParam); }
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
			{
				var control = Control.FromHandle(hWnd);
				if (control == null) return false;
				control.BeginInvoke(() =>
				{
					var message = Message.Create(hWnd, (int)msg, wParam, lParam);
					control.WindowTarget.OnMessage(ref message);
				});
				return true;
			}
		}

		public static IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
		{
			try { return SendMessageNative(hWnd, msg, wParam, lParam); }
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException) { return IntPtr.Zero; }
		}

		/// <summary>
		/// Where user32 is missing (Mono) the window's control is enabled or disabled instead.
		/// </summary>
		public static bool EnableWindow(IntPtr hWnd, bool enable)
		{
			try { return EnableWindowNative(hWnd, enable); }
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
			{
				var control = Control.FromHandle(hWnd);
				var wasDisabled = control != null && !control.Enabled;
				if (control != null) control.Enabled = enable;
				return wasDisabled;
			}
		}

		// The graphics whose DCs stand for window DCs where user32 is missing (Mono), until released.
		private static readonly Dictionary<IntPtr, Graphics> windowGraphics = new Dictionary<IntPtr, Graphics>();

		/// <summary>
		/// Where user32 is missing (Mono) the DC is that of the window's control's graphics, held
		/// until ReleaseDC; the zero handle when the window has no control.
		/// </summary>
		public static IntPtr GetWindowDC(IntPtr hWnd)
		{
			try { return GetWindowDCNative(hWnd); }
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
			{
				var control = Control.FromHandle(hWnd);
				if (control == null) return IntPtr.Zero;
				var graphics = control.CreateGraphics();
				var dc = graphics.GetHdc();
				windowGraphics[dc] = graphics;
				return dc;
			}
		}

		public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
		{
			try { return ReleaseDCNative(hWnd, hDC); }
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
			{
				if (!windowGraphics.TryGetValue(hDC, out var graphics)) return 0;
				windowGraphics.Remove(hDC);
				graphics.ReleaseHdc(hDC);
				graphics.Dispose();
				return 1;
			}
		}

		public static IntPtr GetActiveWindow()
		{
			try { return GetActiveWindowNative(); }
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException) { return IntPtr.Zero; }
		}

		/// <summary>
		/// The active window when it has the given class, otherwise the first top-level window of
		/// that class in this process.
		/// </summary>
		public static IntPtr GetActiveWindow(string className)
		{
			IntPtr active = GetActiveWindow();
			if (active != IntPtr.Zero && GetClassName(active) == className)
				return active;
			return FindMainWindowInProcess(GetDesktopWindow(), null, className, false);
		}

		/// <summary>
		/// Owner for the add-in's dialogs: the host's active window.
		/// </summary>
		public static IWin32Window GetOwnerWindow()
		{
			IntPtr handle = GetActiveWindow();
			return handle == IntPtr.Zero ? null : new NativeWindowOwner(handle);
		}

		public static bool GetWindowRect(IntPtr hWnd, out RECT rect)
		{
			try { return GetWindowRectNative(hWnd, out rect); }
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
			{
				// No native window: the primary screen stands for the owner.
				var bounds = Screen.PrimaryScreen.Bounds;
				rect = new RECT { Left = bounds.Left, Top = bounds.Top, Right = bounds.Right, Bottom = bounds.Bottom };
				return false;
			}
		}

		public static bool GetIconInfo(IntPtr hIcon, out ICONINFO iconInfo)
		{
			try { return GetIconInfoNative(hIcon, out iconInfo); }
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
			{
				iconInfo = new ICONINFO();
				return false;
			}
		}

		/// <summary>
		/// Where the call is missing (Mono) the result is the zero handle, which Mono's Cursor
		/// takes as the default cursor.
		/// </summary>
		public static IntPtr CreateIconIndirect(ref ICONINFO icon)
		{
			try { return CreateIconIndirectNative(ref icon); }
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException) { return IntPtr.Zero; }
		}

		/// <summary>
		/// The zero handle where kernel32 is missing (Mono), as for a module that is not loaded.
		/// </summary>
		public static IntPtr GetModuleHandle(string moduleName)
		{
			try { return GetModuleHandleNative(moduleName); }
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException) { return IntPtr.Zero; }
		}

		public static IntPtr GetDesktopWindow()
		{
			try { return GetDesktopWindowNative(); }
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException) { return IntPtr.Zero; }
		}

		private static IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string className, string windowTitle)
		{
			try { return FindWindowExNative(hwndParent, hwndChildAfter, className, windowTitle); }
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException) { return IntPtr.Zero; }
		}

		public static IntPtr GetFocus()
		{
			try { return GetFocusNative(); }
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException) { return IntPtr.Zero; }
		}

		/// <summary>
		/// Horizontal DPI of the screen (96 where it cannot be read).
		/// </summary>
		public static int GetSystemDpi()
		{
			try
			{
				IntPtr dc = GetDC(IntPtr.Zero);
				int dpi = GetDeviceCaps(dc, LOGPIXELSX);
				ReleaseDC(IntPtr.Zero, dc);
				return dpi;
			}
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
			{
				return 96;
			}
		}

		public static string GetClassName(IntPtr hWnd)
		{
			var name = new StringBuilder(256);
			GetClassNameNative(hWnd, name, name.Capacity);
			return name.ToString();
		}

		/// <summary>
		/// First child of parent with the class (and caption, unless null) that belongs to this
		/// process; with searchChildren the search goes down into each child too.
		/// </summary>
		public static IntPtr FindMainWindowInProcess(IntPtr parent, string caption, string className, bool searchChildren)
		{
			uint currentProcess = (uint)Process.GetCurrentProcess().Id;
			IntPtr child = IntPtr.Zero;
			while ((child = FindWindowEx(parent, child, className, caption)) != IntPtr.Zero)
			{
				GetWindowThreadProcessId(child, out uint processId);
				if (processId == currentProcess)
					return child;
			}
			if (searchChildren)
			{
				while ((child = FindWindowEx(parent, child, null, null)) != IntPtr.Zero)
				{
					IntPtr found = FindMainWindowInProcess(child, caption, className, true);
					if (found != IntPtr.Zero)
						return found;
				}
			}
			return IntPtr.Zero;
		}

		private sealed class NativeWindowOwner : IWin32Window
		{
			public NativeWindowOwner(IntPtr handle) { Handle = handle; }
			public IntPtr Handle { get; }
		}
	}
}
