using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// Window dragging for the borderless forms and the low-level keyboard hook that records macros.
    /// </summary>
    public class CommonClass
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hHook);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetModuleHandle(string lpModuleName);

        public enum WM
        {
            WM_SYSCOMMAND = 0x0112
        }

        public const int WM_KEYDOWN = 0x0100;
        public const int WM_KEYUP = 0x0101;
        public const int WM_SYSKEYDOWN = 0x0104;
        public const int WM_SYSKEYUP = 0x0105;
        private const int WH_KEYBOARD_LL = 13;

        /// <summary>
        /// KBDLLHOOKSTRUCT: what the low-level keyboard hook receives in lParam.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct KeyMSG
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        /// <summary>
        /// The last key message the hook procedure copied here.
        /// </summary>
        public KeyMSG m;

        public delegate int HookProc(int nCode, Int32 wParam, IntPtr lParam);

        private IntPtr hKeyboardHook = IntPtr.Zero;
        // Held so the delegate handed to Windows is not collected while the hook is installed.
        private HookProc keyboardProc;

        /// <summary>
        /// Windows calls a low-level hook on the thread that installed it, which pumps messages:
        /// the procedure runs there whatever thread the call comes in on.
        /// </summary>
        internal static HookProc OnInstallingThread(HookProc proc)
        {
            WindowsFormsSynchronizationContext hookThread = new WindowsFormsSynchronizationContext();
            return (nCode, wParam, lParam) =>
            {
                int result = 0;
                hookThread.Send(state => result = proc(nCode, wParam, lParam), null);
                return result;
            };
        }

        public void InsertHook(HookProc proc)
        {
            if (hKeyboardHook != IntPtr.Zero) return;
            keyboardProc = OnInstallingThread(proc);
            hKeyboardHook = SetWindowsHookEx(WH_KEYBOARD_LL, keyboardProc, GetModuleHandle(null), 0);
        }

        public void UnInsertHook()
        {
            if (hKeyboardHook == IntPtr.Zero) return;
            UnhookWindowsHookEx(hKeyboardHook);
            hKeyboardHook = IntPtr.Zero;
            keyboardProc = null;
        }
    }
}
