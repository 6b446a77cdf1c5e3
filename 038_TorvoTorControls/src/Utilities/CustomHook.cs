using System;

namespace TorvoTor.Controls.Utilities
{
	/// <summary>
	/// Receives each hooked message; setting handled stops the message from reaching the next
	/// hook, and the return value is then the hook's result.
	/// </summary>
	public delegate int CustomHookHandler(IntPtr wParam, IntPtr lParam, ref bool handled);

	/// <summary>
	/// Windows hook (WinAPI.WH_*) on the calling thread, raising OnCallback for every message
	/// until disposed. Where hooks do not exist (Mono) nothing is hooked.
	/// </summary>
	public class CustomHook : IDisposable
	{
		private readonly WinAPI.HookProc hookProc;
		private IntPtr hookHandle;

		public event CustomHookHandler OnCallback;

		public CustomHook(int hookType)
		{
			// The delegate is kept in a field so the collector does not free it while Windows
			// still calls it.
			hookProc = HookCallback;
			try
			{
				hookHandle = WinAPI.SetWindowsHookEx(hookType, hookProc, IntPtr.Zero, WinAPI.GetCurrentThreadId());
			}
			catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
			{
				hookHandle = IntPtr.Zero;
			}
		}

		private int HookCallback(int nCode, IntPtr wParam, IntPtr lParam)
		{
			// A negative code must go straight on to the next hook.
			if (nCode >= 0 && OnCallback != null)
			{
				bool handled = false;
				int result = OnCallback(wParam, lParam, ref handled);
				if (handled)
					return result;
			}
			return WinAPI.CallNextHookEx(hookHandle, nCode, wParam, lParam);
		}

		public void Dispose()
		{
			if (hookHandle != IntPtr.Zero)
			{
				WinAPI.UnhookWindowsHookEx(hookHandle);
				hookHandle = IntPtr.Zero;
			}
			GC.SuppressFinalize(this);
		}
	}
}
