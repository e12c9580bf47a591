using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Helper
{
    /// <summary>Drags a borderless window with the mouse.</summary>
    public static class WindowMover
    {
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HTCAPTION = 0x2;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool NativeReleaseCapture();

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>While the left button is down, hands the window at (x, y) to Windows' own caption drag.</summary>
        public static void Move(IntPtr hwnd, int x, int y)
        {
            if (Control.MouseButtons != MouseButtons.Left)
            {
                return;
            }
            try
            {
                NativeReleaseCapture();
                SendMessage(hwnd, WM_NCLBUTTONDOWN, (IntPtr)HTCAPTION, (IntPtr)((y << 16) | (x & 0xFFFF)));
            }
            catch (TypeLoadException)
            {
                // No user32 (not Windows): the window stays where it is.
            }
        }
    }
}
