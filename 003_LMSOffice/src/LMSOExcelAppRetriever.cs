using System;
using System.Runtime.InteropServices;
using System.Text;
using Excel = Microsoft.Office.Interop.Excel;

namespace LMSOffice
{
    /// <summary>
    /// Reaches the Application object of a spreadsheet process from its main window handle, so
    /// LMSOExcel can move workbooks opened in another process into the controlled instance.
    /// </summary>
    public class LMSOExcelAppRetriever
    {
        [DllImport("Oleacc.dll")]
        private static extern int AccessibleObjectFromWindow(int hwnd, uint dwObjectID, byte[] riid, [MarshalAs(UnmanagedType.IDispatch)] out object ptr);

        [DllImport("User32.dll")]
        private static extern bool EnumChildWindows(int hWndParent, EnumChildCallback lpEnumFunc, ref int lParam);

        [DllImport("User32.dll")]
        private static extern int GetClassName(int hWnd, StringBuilder lpClassName, int nMaxCount);

        private delegate bool EnumChildCallback(int hwnd, ref int lParam);

        /// <summary>
        /// Asks the window for the object model of its application.
        /// </summary>
        private const uint OBJID_NATIVEOM = 0xFFFFFFF0;
        private static readonly Guid IID_IDispatch = new Guid("{00020400-0000-0000-C000-000000000046}");

        /// <summary>
        /// The workbook window class; only this child window hands out the object model.
        /// </summary>
        private const string sWorkbookWindowClass = "EXCEL7";

        /// <summary>
        /// Null until ExcelApplicationRetriever finds a workbook window under the handle.
        /// </summary>
        public Excel.Application ExcelInstance { get; set; }

        public LMSOExcelAppRetriever()
        {
            ExcelInstance = null;
        }

        /// <summary>
        /// Looks for the first workbook window under the main window and takes its Application. A
        /// process with no workbook window leaves ExcelInstance null.
        /// </summary>
        public void ExcelApplicationRetriever(int hwnd)
        {
            int hwndChild = 0;
            EnumChildWindows(hwnd, new EnumChildCallback(EnumChildProc), ref hwndChild);
            if (hwndChild != 0)
            {
                object ptr;
                if (AccessibleObjectFromWindow(hwndChild, OBJID_NATIVEOM, IID_IDispatch.ToByteArray(), out ptr) >= 0)
                {
                    ExcelInstance = ((Excel.Window)ptr).Application;
                }
            }
        }

        /// <summary>
        /// Stops the enumeration at the first workbook window and returns its handle in lParam.
        /// </summary>
        private bool EnumChildProc(int hwndChild, ref int lParam)
        {
            StringBuilder sClassName = new StringBuilder(128);
            GetClassName(hwndChild, sClassName, 128);
            if (sClassName.ToString() == sWorkbookWindowClass)
            {
                lParam = hwndChild;
                return false;
            }
            return true;
        }
    }
}
