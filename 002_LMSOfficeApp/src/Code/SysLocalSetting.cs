/*
 * Keeps a small JSON settings file, posts JSON to a web host and lists desktop windows through
 * user32. SysLocalSetting.Load and Save both find the file through GetFilePath, which picks a
 * folder and creates it when needed. Both log failures rather than throw. ManageRequest joins its
 * host with an API name for each POST, and InspectWindows wraps window enumeration, lookup and
 * activation.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace LMSOfficeApp.Code
{
    public class SysLocalSetting
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SysLocalSetting));
        /// <summary>
        /// A public field, so Json.NET writes it to the saved file and reads it back.
        /// </summary>
        public string WorkingDirectory;
        /// <summary>
        /// Returns a new default instance when the file is missing or reading or parsing fails,
        /// because the assignment from the file happens only on success. A file holding just the
        /// JSON null gives null.
        /// </summary>
        public static SysLocalSetting Load()
        {
            SysLocalSetting setting = null;
            try
            {
                setting = new SysLocalSetting();
                string sFilePath = GetFilePath();
                if (System.IO.File.Exists(sFilePath))
                {
                    setting = JsonConvert.DeserializeObject<SysLocalSetting>(System.IO.File.ReadAllText(sFilePath));
                }
            }
            catch (Exception ex)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error("Failed in Load", ex);
                }
            }
            return setting;
        }

        /// <summary>
        /// Writes this instance over the whole file. Failures are only logged, so callers cannot
        /// tell whether it was saved.
        /// </summary>
        public void Save()
        {
            try
            {
                string sContent = JsonConvert.SerializeObject(this);
                System.IO.File.WriteAllText(GetFilePath(), sContent);
            }
            catch (Exception ex)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error("Failed in Save", ex);
                }
            }
        }

        /// <summary>
        /// Under a debugger the Selravel folder sits beside the running assembly, otherwise under
        /// the common application data folder. The folder is created on any call where it is
        /// absent, even when only reading.
        /// </summary>
        public static string GetFilePath()
        {
            string sFilename = "SelravelConfig.json";
            string sFilePath = "";
            if (System.Diagnostics.Debugger.IsAttached)
            {
                sFilePath = System.IO.Path.Combine(new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).DirectoryName, "Selravel");
            } else
            {
                sFilePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Selravel");
            }

            if (!System.IO.Directory.Exists(sFilePath))
            {
                System.IO.Directory.CreateDirectory(sFilePath);
            }


            return System.IO.Path.Combine(sFilePath, sFilename);
        }

    }

    public class ManageRequest
    {
        private string Host { get; set; }
        public ManageRequest(string host)
        {
            Host = host;
        }

        public string MakeRequest(string apiName, string data)
        {
            System.Net.WebClient wb = new System.Net.WebClient();
            wb.Encoding = Encoding.UTF8;
            wb.Headers.Add("Content-Type", "application/json");
            string sResult = wb.UploadString(new Uri(Host + "/" + apiName), data);
            wb.Dispose();
            return sResult;
        }
    }

    public class InspectWindows
    {
        [System.Runtime.InteropServices.DllImport("USER32.DLL", EntryPoint = "EnumWindows")]
        private static extern bool EnumWindows(EnumWindowsProc enumFunc, int lParam);

        [System.Runtime.InteropServices.DllImport("USER32.DLL", EntryPoint = "GetWindowText")]
        private static extern int GetWindowText(IntPtr hWnd, System.Text.StringBuilder lpString, int nMaxCount);

        [System.Runtime.InteropServices.DllImport("USER32.DLL", EntryPoint = "GetWindowTextLength")]
        private static extern int GetWindowTextLength(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("USER32.DLL", EntryPoint = "IsWindowVisible")]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("USER32.DLL", EntryPoint = "GetShellWindow")]
        private static extern IntPtr GetShellWindow();

        [System.Runtime.InteropServices.DllImport("USER32.DLL", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        private delegate bool EnumWindowsProc(IntPtr hWnd, int lParam);

        /// <summary>
        /// Collects visible, titled top-level windows other than the shell window, keyed by handle.
        /// Returning true from the callback keeps the enumeration going.
        /// </summary>
        public static Dictionary<IntPtr, string> GetOpenWindows()
        {
            IntPtr shellWindow = GetShellWindow();
            Dictionary<IntPtr, string> windows = new Dictionary<IntPtr, string>();

            EnumWindows(delegate (IntPtr hWnd, int lParam)
            {
                if (hWnd == shellWindow) return true;
                if (!IsWindowVisible(hWnd)) return true;

                int length = GetWindowTextLength(hWnd);
                if (length == 0) return true;

                System.Text.StringBuilder builder = new System.Text.StringBuilder(length);
                // Passes length + 1 so the count includes the terminating null; a 5-character
                // title needs a count of 6.
                GetWindowText(hWnd, builder, length + 1);

                windows[hWnd] = builder.ToString();
                return true;

            }, 0);

            return windows;
        }

        public static bool SetForegroundWin(IntPtr hWnd)
        {
            return SetForegroundWindow(hWnd);
        }

        /// <summary>
        /// Either argument may be null to match any class or title; a zero handle means no window
        /// matched.
        /// </summary>
        public static IntPtr GetHandleWindow(string lpClassName, string lpWindowName)
        {
            return FindWindow(lpClassName, lpWindowName);
        }
    }
}
