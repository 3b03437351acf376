using System.Runtime.InteropServices;

namespace System.Windows.Controls.Utils
{
    internal static class Win32Api
    {
        // Window class of the standard dialog box that MessageBox opens.
        private const string MessageBoxWindowClass = "#32770";
        private const int WM_COMMAND = 0x0111;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Returns the handle of the open message box with this caption, or IntPtr.Zero when there is none.
        /// </summary>
        public static IntPtr FindMessageBox(string caption) => FindWindow(MessageBoxWindowClass, caption);

        /// <summary>
        /// Gives the box the command of its button with this id, as a click on that button would.
        /// Does nothing when the box is already closed (IntPtr.Zero).
        /// </summary>
        public static void SendCommandToDlgButton(IntPtr hWnd, int dlgButtonId)
        {
            if (hWnd == IntPtr.Zero)
                return;

            SendMessage(hWnd, WM_COMMAND, (IntPtr)dlgButtonId, IntPtr.Zero);
        }
    }
}
