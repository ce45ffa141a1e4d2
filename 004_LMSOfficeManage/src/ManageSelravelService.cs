/*
 * Finds the application path registered under HKEY_CLASSES_ROOT\lmso and reports the file version
 * of the service executable in the same folder.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace LMSOfficeManage
{
    public class ManageSelravelService
    {
        /// <summary>
        /// Returns null when the key is missing or its default value does not contain LMSOfficeApp
        /// in any casing.
        /// </summary>
        public string GetSelravelPath()
        {
            string result = null;
            using (var registryKey = Registry.ClassesRoot.OpenSubKey(@"lmso\shell\open\command", false))
            {
                if (registryKey != null)
                {
                    object value = registryKey.GetValue("");
                    string path = (value == null) ? string.Empty : value.ToString();
                    if (!string.IsNullOrEmpty(path) &&
                            path.IndexOf("LMSOfficeApp", StringComparison.OrdinalIgnoreCase) > -1)
                    {
                        // Removes a quoted %1 argument, then trailing spaces, then the surrounding
                        // quotes, leaving a bare executable path.
                        result = path.Replace("\"%1\"", "").Trim().Trim('"');
                    }
                }
            }
            return result;
        }

        public ManageResult GetSelravelWinServicePath()
        {
            var result = new ManageResult();
            try
            {
                // A null path or a missing service file throws here and becomes a failed result
                // carrying the exception message.
                var objFile = FileVersionInfo.GetVersionInfo(GetSelravelPath().Replace("LMSOfficeApp.exe", "LMSOfficeWinService.exe"));
                result.Result = Newtonsoft.Json.JsonConvert.SerializeObject(new { Version = objFile.FileVersion });
                result.Message = "Successfully completed!";
                result.Successfully = true;
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Successfully = false;
            }
            return result;
        }



    }
}
