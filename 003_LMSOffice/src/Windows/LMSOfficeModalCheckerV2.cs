using System;
using System.Runtime.InteropServices;

namespace LMSOffice
{
    /// <summary>
    /// Tells whether an Office process is held by a modal window, and which process owns a window.
    /// </summary>
    public static class LMSOfficeModalCheckerV2
    {
        [DllImport("USER32.DLL", EntryPoint = "EnumWindows")]
        private static extern bool EnumWindows(EnumWindowsProc enumFunc, IntPtr lParam);

        [DllImport("USER32.DLL", EntryPoint = "GetWindowThreadProcessId")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        [DllImport("USER32.DLL", EntryPoint = "IsWindowVisible")]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("USER32.DLL", EntryPoint = "IsWindowEnabled")]
        private static extern bool IsWindowEnabled(IntPtr hWnd);

        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        /// <summary>
        /// Id of the process that created the window; 0 when the handle is not a window.
        /// </summary>
        public static uint GetProcessIdFromHwnd(IntPtr hWnd)
        {
            uint iProcessId;
            GetWindowThreadProcessId(hWnd, out iProcessId);
            return iProcessId;
        }

        /// <summary>
        /// A modal window disables the window that owns it. The process counts as busy when its
        /// main window, or any other visible top-level window of it, is disabled.
        /// </summary>
        public static bool AppIsBusy(IntPtr hMainWindow, int iProcessId)
        {
            if (hMainWindow != IntPtr.Zero && !IsWindowEnabled(hMainWindow))
            {
                return true;
            }

            bool bBusy = false;
            EnumWindows(delegate (IntPtr hWnd, IntPtr lParam)
            {
                if (IsWindowVisible(hWnd) && GetProcessIdFromHwnd(hWnd) == iProcessId && !IsWindowEnabled(hWnd))
                {
                    bBusy = true;
                    return false;
                }
                return true;
            }, IntPtr.Zero);

            return bBusy;
        }
    }
}
