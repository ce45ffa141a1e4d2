using System;
using System.Text;
using System.Runtime.InteropServices;

namespace LMSOffice
{
    /// <summary>
    /// Looks at the top-level windows of the desktop through user32: the active window, windows by
    /// class name and title, and shows, hides, activates or clicks them.
    /// </summary>
    public class LMSOInspectWindows
    {
        [DllImport("USER32.DLL", EntryPoint = "GetForegroundWindow")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("USER32.DLL", EntryPoint = "GetWindowText")]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("USER32.DLL", EntryPoint = "GetWindowTextLength")]
        private static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("USER32.DLL", EntryPoint = "GetClassName")]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("USER32.DLL", EntryPoint = "IsWindowVisible")]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("USER32.DLL", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("USER32.DLL", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("USER32.DLL", EntryPoint = "mouse_event")]
        private static extern void mouse_event(uint dwFlags, uint dx, uint dy, uint dwData, UIntPtr dwExtraInfo);

        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;
        private const uint MOUSEEVENTF_LEFTDOWN = 0x0002;
        private const uint MOUSEEVENTF_LEFTUP = 0x0004;

        /// <summary>
        /// Window classes of the dialogs and main windows that the applications look for.
        /// </summary>
        public string sClassNameDialogs = "#32770";
        public string sClassNameOutlookWindow = "rctrl_renwnd32";
        public string sClassNameWordWindow = "OpusApp";
        public string SclassNameDefineNewBullet = "bosa_sdm_msword";
        private string sClassNamePowerPointWindow = "PPTFrameClass";

        /// <summary>
        /// Title of the window that has the focus; an empty string when no window has it.
        /// </summary>
        public string GetActiveWindowTitle()
        {
            IntPtr hWnd = GetForegroundWindow();
            if (hWnd == IntPtr.Zero)
            {
                return String.Empty;
            }

            int length = GetWindowTextLength(hWnd);
            StringBuilder builder = new StringBuilder(length + 1);
            // The buffer size includes room for the terminating null, hence length plus one.
            GetWindowText(hWnd, builder, length + 1);
            return builder.ToString();
        }

        /// <summary>
        /// Top-level window with this class and title; IntPtr.Zero when there is none. A null
        /// argument matches any class or any title.
        /// </summary>
        public IntPtr FindWindowByClassName(string sClassName, string sTitle)
        {
            return FindWindow(sClassName, sTitle);
        }

        public void ActivateWindow(IntPtr hWnd)
        {
            SetForegroundWindow(hWnd);
        }

        public void HideWindows(IntPtr hWnd)
        {
            ShowWindow(hWnd, SW_HIDE);
        }

        public void ShowWindows(IntPtr hWnd)
        {
            ShowWindow(hWnd, SW_SHOW);
        }

        public bool IsWindow_Visible(IntPtr hWnd)
        {
            return IsWindowVisible(hWnd);
        }

        /// <summary>
        /// True when the window that has the focus is PowerPoint's main window.
        /// </summary>
        public bool IsPptActiveWindow()
        {
            StringBuilder builder = new StringBuilder(256);
            GetClassName(GetForegroundWindow(), builder, builder.Capacity);
            return builder.ToString() == sClassNamePowerPointWindow;
        }

        /// <summary>
        /// Clicks the left mouse button where the cursor stands.
        /// </summary>
        public void DoClick()
        {
            mouse_event(MOUSEEVENTF_LEFTDOWN | MOUSEEVENTF_LEFTUP, 0, 0, 0, UIntPtr.Zero);
        }
    }
}
