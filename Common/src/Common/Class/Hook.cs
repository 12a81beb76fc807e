using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Common.Class
{
    /// <summary>
    /// Low-level mouse hook for macro recording. OnMouseActivity gets the button, and in Clicks an
    /// event code: Left 1 down / 2 up, Right 3 / 4, Middle 5 / 6, wheel 7 forward / 8 back (button
    /// None, Delta the wheel delta).
    /// </summary>
    public class Hook
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct MSLLHOOKSTRUCT
        {
            public int X;
            public int Y;
            public int mouseData;
            public int flags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, CommonClass.HookProc lpfn, IntPtr hInstance, int threadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hHook);

        [DllImport("user32.dll")]
        private static extern int CallNextHookEx(IntPtr hHook, int nCode, Int32 wParam, IntPtr lParam);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetModuleHandle(string lpModuleName);

        private const int WH_MOUSE_LL = 14;

        public event MouseEventHandler OnMouseActivity;

        /// <summary>
        /// The window that records the events.
        /// </summary>
        public IntPtr frmMouseHandle;

        private IntPtr hMouseHook = IntPtr.Zero;
        private CommonClass.HookProc mouseProc;

        /// <summary>
        /// The events are raised on the thread that starts the hook, as Windows does.
        /// </summary>
        public void Start()
        {
            if (hMouseHook != IntPtr.Zero) return;
            mouseProc = CommonClass.OnInstallingThread(MouseHookProcedure);
            hMouseHook = SetWindowsHookEx(WH_MOUSE_LL, mouseProc, GetModuleHandle(null), 0);
        }

        public void Stop()
        {
            if (hMouseHook == IntPtr.Zero) return;
            UnhookWindowsHookEx(hMouseHook);
            hMouseHook = IntPtr.Zero;
        }

        private int MouseHookProcedure(int nCode, Int32 wParam, IntPtr lParam)
        {
            if (nCode >= 0 && OnMouseActivity != null)
            {
                MSLLHOOKSTRUCT data = (MSLLHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(MSLLHOOKSTRUCT));
                MouseButtons button = MouseButtons.None;
                int code = 0;
                int delta = 0;
                switch (wParam)
                {
                    case 0x201: button = MouseButtons.Left; code = 1; break;
                    case 0x202: button = MouseButtons.Left; code = 2; break;
                    case 0x204: button = MouseButtons.Right; code = 3; break;
                    case 0x205: button = MouseButtons.Right; code = 4; break;
                    case 0x207: button = MouseButtons.Middle; code = 5; break;
                    case 0x208: button = MouseButtons.Middle; code = 6; break;
                    case 0x20A:
                        delta = (short)(data.mouseData >> 16);
                        code = delta > 0 ? 7 : 8;
                        break;
                }
                if (code != 0)
                    OnMouseActivity(this, new MouseEventArgs(button, code, data.X, data.Y, delta));
            }
            return CallNextHookEx(hMouseHook, nCode, wParam, lParam);
        }
    }
}
