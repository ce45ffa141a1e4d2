using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceModel;
using LMSOfficeManage;
using Microsoft.Win32;

namespace LMSOfficeWinService
{
    /// <summary>
    /// The operations of the local service (the CORS headers are added by JWebHttpBehavior).
    /// </summary>
    public class JLocalService : IJLocalService
    {
        // Set by a SearchUpdates call with cancel = true; the search under way stops before its
        // next file.
        private static volatile bool bCancelSearch;

        public void GetOptions()
        {
        }

        public JAppInfo GetAppInfo()
        {
            string sAppPath = GetAppPath();
            return new JAppInfo
            {
                sAppVersion = sAppPath == null ? null : FileVersionInfo.GetVersionInfo(sAppPath).FileVersion,
                sServiceVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion
            };
        }

        public JAppSession StartApp(string sString)
        {
            return Start(GetAppPath(), sString);
        }

        public JAppSession StartOfficeApp(string sApp)
        {
            return Start((string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" + sApp, "", null), "");
        }

        public JASearchTemplateUpdatesResult SearchUpdates(byte idLanguage, long idExam, bool cancel, string s)
        {
            var result = new JASearchTemplateUpdatesResult();
            bCancelSearch = cancel;
            if (cancel)
            {
                result.bCancelled = true;
                return result;
            }
            JUpdates.WSExerciseFile[] files;
            using (var client = new JUpdates.SelravelUpdateSoapClient(new BasicHttpBinding(), new EndpointAddress(Properties.Settings.Default.UpdateServiceAddress)))
            {
                // An empty list arrives as null (EmitDefaultValue=false).
                files = client.GetFilesInformation(idLanguage, idExam, s) ?? new JUpdates.WSExerciseFile[0];
            }
            result.iFound = files.Length;
            using (var web = new WebClient())
            {
                foreach (var file in files)
                {
                    if (bCancelSearch)
                    {
                        result.bCancelled = true;
                        break;
                    }
                    // The local copy lives below the service's folder, which is LMSOfficeApp's.
                    string sLocal = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file.sRoot ?? "", file.sPath ?? "", file.sFileName);
                    if (!File.Exists(sLocal) || !string.Equals(CalculateMD5(sLocal), file.sCheckSum, StringComparison.OrdinalIgnoreCase))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(sLocal));
                        web.DownloadFile(file.sURL, sLocal);
                        result.iUpdated++;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Hands the command to 004; RunCommand can throw, and then the answer is a failed
        /// ManageResult rather than a fault.
        /// </summary>
        public string ManageInstallation(string command, Dictionary<string, string> parameters)
        {
            try
            {
                return ManageMain.RunCommand(command, parameters);
            }
            catch (Exception ex)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(new ManageResult { Successfully = false, Message = ex.Message });
            }
        }

        /// <summary>
        /// LMSOfficeApp.exe as the lmso protocol handler names it (as 004 finds it), or null.
        /// </summary>
        private static string GetAppPath()
        {
            return new ManageSelravelService().GetSelravelPath();
        }

        private static JAppSession Start(string sPath, string sArguments)
        {
            try
            {
                Process.Start(sPath, sArguments);
                return new JAppSession { bStarted = true };
            }
            catch (Exception ex)
            {
                return new JAppSession { bStarted = false, sMessage = ex.Message };
            }
        }

        private static string CalculateMD5(string sFile)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(sFile))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
            }
        }
    }
}
