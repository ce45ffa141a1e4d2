using System;
using System.Runtime.InteropServices;

namespace LMSOffice
{
    /// <summary>
    /// Restores, minimizes, moves and sizes a window by its handle.
    /// </summary>
    public static class LMSOManipulateWin
    {
        [DllImport("USER32.DLL", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("USER32.DLL", EntryPoint = "MoveWindow")]
        private static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

        private const int SW_MINIMIZE = 6;
        private const int SW_RESTORE = 9;

        public static void RestoreWindow(IntPtr hWnd)
        {
            ShowWindow(hWnd, SW_RESTORE);
        }

        public static void MinimizeWindow(IntPtr hWnd)
        {
            ShowWindow(hWnd, SW_MINIMIZE);
        }

        /// <summary>
        /// Position and size in pixels; bRepaint asks the window to repaint at once.
        /// </summary>
        public static void MoveSizeWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint)
        {
            MoveWindow(hWnd, X, Y, nWidth, nHeight, bRepaint);
        }
    }
}
