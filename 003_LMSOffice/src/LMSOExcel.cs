/*
 * Declares state for LMSOExcel: a saved formats string, a list of file names, a timer, the windows
 * to check and a native top-level window lookup.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using LMSOGlobals;
using LMSOLocalization;
using LMSOffice.CommandReWork;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Windows.Automation;
using LMSOEnums;
using LMSOWinHook;

using static LMSOffice.CommandReWork.MessageManager;
using Microsoft.Office.Interop.Excel;        

namespace LMSOffice
{
    public partial class LMSOExcel : LMSOOfficeApp
    {
        public string sFormatsRegistryOriginal;
        private List<string> FileNamesToBring;

        /// <summary>
        /// FindWindow returns IntPtr.Zero when no top-level window matches, and SetLastError lets
        /// callers read the error through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(
        string lpClassName,
        string lpWindowName);

        private DispatcherTimer CheckOtherExcelInstanceTimer { get; set; }
        public LMSOWindow[] WindowsToCheck { get; set; }
    }
}
