/*
 * Brings a window to the front by briefly attaching this thread's input to the thread that owns
 * the current foreground window, calling user32 and kernel32 through P/Invoke.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace obsaNex
{
	public static class ForceForegroundWindowByWord
	{
		[DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId", SetLastError = true)]
		public static extern uint GetWindowThreadProcessId(nint hWnd, out uint lpdwProcessId);

		[DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
		public static extern uint GetWindowThreadProcessId(nint hWnd, nint ProcessId);

		[DllImport("kernel32.dll", EntryPoint = "GetCurrentThreadId")]
		public static extern uint GetCurrentThreadId();

		[DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
		public static extern nint GetForegroundWindow();

		[DllImport("user32.dll", EntryPoint = "AttachThreadInput")]
		public static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);

		[DllImport("user32.dll", EntryPoint = "BringWindowToTop", SetLastError = true)]
		public static extern bool BringWindowToTop(nint hWnd);

		[DllImport("user32.dll", EntryPoint = "BringWindowToTop", SetLastError = true)]
		public static extern bool BringWindowToTop(HandleRef hWnd);

		[DllImport("user32.dll", EntryPoint = "ShowWindow")]
		public static extern bool ShowWindow(nint hWnd, uint nCmdShow);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ForceForegroundWindow(nint hWnd)
		{
			// The nint.Zero overload skips the process id and keeps only the id of the thread
			// owning the foreground window.
			uint foreground = GetWindowThreadProcessId(GetForegroundWindow(), nint.Zero);
			uint current = GetCurrentThreadId();
			// Attaching shares input state with the foreground thread, which lets BringWindowToTop
			// and ShowWindow take effect from here; detaching right afterwards keeps the two
			// threads from staying linked.
			AttachThreadInput(current, foreground, true);
			BringWindowToTop(hWnd);
			ShowWindow(hWnd, 5); // SW_SHOW
			AttachThreadInput(current, foreground, false);
		}
	}
}
