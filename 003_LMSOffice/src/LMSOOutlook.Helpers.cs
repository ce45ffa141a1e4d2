#region "Usings"
using System;
using System.Collections.Generic;

using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.IO;
using System.Xml.Serialization;

//  Primary UI Automation namespace.

using System.Windows;
using System.Windows.Input;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Windows.Automation;
using System.Globalization;

using LMSOEnums;

using Newtonsoft.Json.Linq;
using LMSOffice.ExerciseStatus;

#endregion

namespace LMSOffice
{
	public partial class LMSOOutlook : LMSOOfficeApp
	{
        public static string sBratarexProfileNameST = "__SelravelProfile";

        #region "Speciall METHODS"
        /// <summary>
        /// For every key in GetBaseConfSecurity, this backs up the current value under the Outlook
        /// Security policy key for the installed Office version, then overwrites it with the base
        /// value. Missing subkeys below Office are created.
        /// </summary>
        public static void SaveCurrentSecurityConf()
        {
            RegistryKey bratarexKey = null;
            RegistryKey bratarexKeyOfficeKey = null;
            RegistryKey bratarexKeyOfficeVersionKey = null;
            RegistryKey bratarexKeyOfficeVersionProductKey = null;
            RegistryKey bratarexKeyOfficeVersionProductKeySC = null;

            try
            {
                Dictionary<string, string> cOficceBaseCFV = GetBaseConfSecurity(); //  ADM DE SEGURIDAD DE OUTLOOK.

                bratarexKey = Registry.CurrentUser.OpenSubKey("Software\\Policies\\Microsoft", true);
                bratarexKeyOfficeKey = bratarexKey.CreateSubKey("Office", RegistryKeyPermissionCheck.ReadWriteSubTree);
                bratarexKeyOfficeVersionKey = bratarexKeyOfficeKey.CreateSubKey(LMSOSysTools.GetInstalledOfficeVersion(), RegistryKeyPermissionCheck.ReadWriteSubTree);
                bratarexKeyOfficeVersionProductKey = bratarexKeyOfficeVersionKey.CreateSubKey("Outlook", RegistryKeyPermissionCheck.ReadWriteSubTree);
                bratarexKeyOfficeVersionProductKeySC = bratarexKeyOfficeVersionProductKey.CreateSubKey("Security", RegistryKeyPermissionCheck.ReadWriteSubTree);
                int regKeyValue = 0;
                int valueToUpdate = 0;

                foreach (KeyValuePair<string, string> item in cOficceBaseCFV)
                {
                    // The base values are hex-looking strings but are parsed as decimal, so
                    // "00000002" becomes 2 and "00000003" becomes 3.
                    valueToUpdate = int.Parse(cOficceBaseCFV[item.Key]);

                    if (int.TryParse(Convert.ToString(bratarexKeyOfficeVersionProductKeySC.GetValue(item.Key)), out regKeyValue))
                    {
                        // Keeps the previous value under a "Bratarex" prefix so that
                        // RestoreSecurityConf can write it back exactly.
                        bratarexKeyOfficeVersionProductKeySC.SetValue("Bratarex" + item.Key, regKeyValue, RegistryValueKind.DWord);
                    }
                    else
                    {
                        // The value was absent or not an integer, so only a "BratarexDelete"
                        // marker is stored. On restore the marker means the key is removed rather
                        // than reset.
                        bratarexKeyOfficeVersionProductKeySC.SetValue("BratarexDelete" + item.Key, 0, RegistryValueKind.DWord);
                    }

                    // The policy value is written only after its backup or marker exists. Each
                    // call therefore overwrites the backup with whatever is current, so a second
                    // save without a restore in between would back up the already relaxed values.
                    bratarexKeyOfficeVersionProductKeySC.SetValue(item.Key, valueToUpdate, RegistryValueKind.DWord);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Failed on GetConfOutlook: " + ex.Message, ex.InnerException);
            }
            finally
            {
                if (bratarexKey != null)
                {
                    bratarexKey.Close();
                }
                if (bratarexKeyOfficeKey != null)
                {
                    bratarexKeyOfficeKey.Close();
                }
                if (bratarexKeyOfficeVersionKey != null)
                {
                    bratarexKeyOfficeVersionKey.Close();
                }
                if (bratarexKeyOfficeVersionProductKey != null)
                {
                    bratarexKeyOfficeVersionProductKey.Close();
                }
                if (bratarexKeyOfficeVersionProductKeySC != null)
                {
                    bratarexKeyOfficeVersionProductKeySC.Close();
                }
            }
        }

        /// <summary>
        /// Reverses SaveCurrentSecurityConf using the "BratarexDelete" and "Bratarex" values it
        /// left behind, and removes those helper values afterwards.
        /// </summary>
        public static void RestoreSecurityConf()
        {
            RegistryKey bratarexKey = null;
            RegistryKey bratarexKeyOfficeKey = null;
            RegistryKey bratarexKeyOfficeVersionKey = null;
            RegistryKey bratarexKeyOfficeVersionProductKey = null;
            RegistryKey bratarexKeyOfficeVersionProductKeySC = null;

            try
            {
                Dictionary<string, string> cOficceBaseCFV = GetBaseConfSecurity(); //  ADM DE SEGURIDAD DE OUTLOOK.

                bratarexKey = Registry.CurrentUser.OpenSubKey("Software\\Policies\\Microsoft", true);
                bratarexKeyOfficeKey = bratarexKey.CreateSubKey("Office", RegistryKeyPermissionCheck.ReadWriteSubTree);
                bratarexKeyOfficeVersionKey = bratarexKeyOfficeKey.CreateSubKey(LMSOSysTools.GetInstalledOfficeVersion(), RegistryKeyPermissionCheck.ReadWriteSubTree);
                bratarexKeyOfficeVersionProductKey = bratarexKeyOfficeVersionKey.CreateSubKey("Outlook", RegistryKeyPermissionCheck.ReadWriteSubTree);
                bratarexKeyOfficeVersionProductKeySC = bratarexKeyOfficeVersionProductKey.CreateSubKey("Security", RegistryKeyPermissionCheck.ReadWriteSubTree);
                int regKeyValue = 0;

                foreach (KeyValuePair<string, string> item in cOficceBaseCFV)
                {
                    // The delete marker is checked first. A key that did not exist before the save
                    // returns to not existing, even if a "Bratarex" backup is also present.
                    if (int.TryParse(Convert.ToString(bratarexKeyOfficeVersionProductKeySC.GetValue("BratarexDelete" + item.Key)), out regKeyValue))
                    {
                        // DeleteValue throws if the value is missing. That exception is caught
                        // below and rethrown, which stops the loop for the remaining keys.
                        bratarexKeyOfficeVersionProductKeySC.DeleteValue(item.Key);
                        bratarexKeyOfficeVersionProductKeySC.DeleteValue("BratarexDelete" + item.Key);
                    }
                    else if (int.TryParse(Convert.ToString(bratarexKeyOfficeVersionProductKeySC.GetValue("Bratarex" + item.Key)), out regKeyValue))
                    {
                        bratarexKeyOfficeVersionProductKeySC.SetValue(item.Key, regKeyValue, RegistryValueKind.DWord);
                        bratarexKeyOfficeVersionProductKeySC.DeleteValue("Bratarex" + item.Key);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Failed on GetConfOutlook: " + ex.Message, ex.InnerException);
            }
            finally
            {
                if (bratarexKey != null)
                {
                    bratarexKey.Close();
                }
                if (bratarexKeyOfficeKey != null)
                {
                    bratarexKeyOfficeKey.Close();
                }
                if (bratarexKeyOfficeVersionKey != null)
                {
                    bratarexKeyOfficeVersionKey.Close();
                }
                if (bratarexKeyOfficeVersionProductKey != null)
                {
                    bratarexKeyOfficeVersionProductKey.Close();
                }
                if (bratarexKeyOfficeVersionProductKeySC != null)
                {
                    bratarexKeyOfficeVersionProductKeySC.Close();
                }
            }
        }

        /// <summary>
        /// Base security values applied while an exercise runs. A new key added here is backed up
        /// and restored automatically by both methods above.
        /// </summary>
        public static Dictionary<string, string> GetBaseConfSecurity()
        {

            return new Dictionary<string, string>()
           {
                {"PromptOOMSend", "00000002" },
                {"AdminSecurityMode", "00000003" },
                {"PromptOOMAddressBookAccess","00000002" },
                {"PromptOOMAddressInformationAccess", "00000002" },
                {"PromptOOMMeetingTaskRequestResponse", "00000002" },
                {"PromptOOMSaveAs", "00000002" },
                {"PromptOOMFormulaAccess", "00000002" },
                {"PromptSimpleMAPISend", "00000002" },
                {"PromptSimpleMAPINameResolve", "00000002" },
                {"PromptSimpleMAPIOpenMessage", "00000002"}
           };
        }
        #endregion

        #region "Validation METHODS"
        /// <summary>
        /// Errors from the base timer are reported as a validation error instead of propagating out
        /// of the timer tick.
        /// </summary>
        public override void LMSO_WindowsNameInspectorTimer_Tick(Object sender, EventArgs e)
        {
            try
            {
                base.LMSO_WindowsNameInspectorTimer_Tick(null, null);
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Error, "Failed on LMSO_WindowsNameInspectorTimer_Tick (Word): " + ex.Message);
            }
        }
        public string GetCustomUI()
        {

            // Ribbon XML that adds a custom tab with a Favorites group of built-in file and
            // spelling commands.
            string customUI = @"<mso:customUI xmlns:mso=""http://schemas.microsoft.com/office/2009/07/customui""><mso:ribbon><mso:qat/><mso:tabs><mso:tab id=""mso_c1.152DF48"" label=""SELRAVEL"" insertBeforeQ=""mso:TabInsert""><mso:group id=""mso_c2.152DF48"" label=""Favorites"" autoScale=""true""><mso:control idQ=""mso:FileNewDefault"" visible=""true""/><mso:control idQ=""mso:FileSave"" visible=""true""/><mso:control idQ=""mso:FileSaveAs"" visible=""true""/><mso:control idQ=""mso:SpellingAndGrammar"" visible=""true""/><mso:control idQ=""mso:FileOpenUsingBackstage"" visible=""true""/></mso:group></mso:tab></mso:tabs></mso:ribbon></mso:customUI>";
            return customUI;
        }
        public override string CreativeLoadFileToValidate(string sFile)
        {
            return String.Empty;
        }
        #endregion

        #region "events"
        /// <summary>
        /// Handler for Outlook's ItemSend event. Mail, meeting and task request items are saved
        /// instead of sent, and any failure is swallowed so the event never throws back into
        /// Outlook.
        /// </summary>
        public void outlook_ItemSend(object Item, ref bool Cancel)
        {
            try
            {
                // The three type checks are independent, not else-if. An item matching more than
                // one interface would be saved and queued more than once.
                if (Item is Microsoft.Office.Interop.Outlook._MailItem)
                {
                    (Item as Microsoft.Office.Interop.Outlook._MailItem).Save();
                    // Cancelling the send leaves the saved item unsent. It is queued in
                    // ItemsToClose so that DiscardOutlookItems can close it later.
                    Cancel = true;
                    ItemsToClose.Add(Item);
                }
                if (Item is Microsoft.Office.Interop.Outlook._MeetingItem)
                {
                    (Item as Microsoft.Office.Interop.Outlook._MeetingItem).Save();
                    Cancel = true;
                    ItemsToClose.Add(Item);
                }
                if (Item is Microsoft.Office.Interop.Outlook._TaskRequestItem)
                {
                    (Item as Microsoft.Office.Interop.Outlook._TaskRequestItem).Save();
                    Cancel = true;
                    ItemsToClose.Add(Item);
                }
            }
            catch (Exception)
            {
            }
        }
        public void DiscardOutlookItems()
        {
            try
            {
                foreach (object item in ItemsToClose)
                {
                    if (item is Microsoft.Office.Interop.Outlook._MailItem)
                    {
                        (item as Microsoft.Office.Interop.Outlook._MailItem).Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olDiscard);
                        // Removing from ItemsToClose while enumerating it would invalidate the
                        // enumerator, so the loop stops right after a removal. Each call discards
                        // at most one item.
                        ItemsToClose.Remove(item);
                        break;
                    }
                    if (item is Microsoft.Office.Interop.Outlook._MeetingItem)
                    {
                        Microsoft.Office.Interop.Outlook._MeetingItem m1 = (item as Microsoft.Office.Interop.Outlook._MeetingItem);

                        // The associated appointment is saved before both are discarded, so the
                        // calendar entry created by the meeting request is kept on disk.
                        Microsoft.Office.Interop.Outlook.AppointmentItem m2 = m1.GetAssociatedAppointment(true);
                        m2.Save();

                        m2.Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olDiscard);
                        m1.Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olDiscard);
                        ItemsToClose.Remove(item);
                        break;
                    }
                    if (item is Microsoft.Office.Interop.Outlook._TaskRequestItem)
                    {
                        (item as Microsoft.Office.Interop.Outlook._TaskRequestItem).Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olDiscard);
                        ItemsToClose.Remove(item);
                        break;
                    }                    
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        public override bool AppIsBusy()
        {
            bool isBusy = false;
            try
            {
                System.Diagnostics.Process[] OfficeApp = System.Diagnostics.Process.GetProcessesByName("outlook");

                foreach (System.Diagnostics.Process p in OfficeApp)
                {
                    try
                    {
                        // Each Outlook process overwrites isBusy. A process that throws keeps the
                        // previous result, and the loop stops at the first busy process.
                        isBusy = LMSOfficeModalCheckerV2.AppIsBusy(p.MainWindowHandle, p.Id);

                    }
                    catch (Exception)
                    {
                    }

                    if (isBusy)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Error, "Failed on AppIsBusy (Outlook): " + ex.Message);
            }
            return isBusy;
        }
        /// <summary>
        /// BackupRegistry and BackupReg hold "name=value" pairs separated by '|', for example
        /// "A=1|B=0". They are written back as DWORD values under Preferences and under
        /// Options\Calendar for sVersion.
        /// </summary>
        public void RestoreRegistryValues()
        {
            if (this.BackupRegistry != "")
            {
                List<string> VariablesPreferences = new List<string>(this.BackupRegistry.Split('|'));
                string sRegistryUserKey = GetRegistryUserKey();
                foreach (string v in VariablesPreferences)
                {
                    // Entries with an empty value, such as "A=", are skipped. An entry without '='
                    // makes index 1 throw.
                    if (!string.IsNullOrEmpty(v.Split('=')[1]))
                    {
                        Registry.SetValue("HKEY_USERS\\" + sRegistryUserKey + "\\Software\\Microsoft\\Office\\" + sVersion + "\\Outlook\\Preferences",  v.Split('=')[0], v.Split('=')[1], RegistryValueKind.DWord);
                    }
                }
            }
            if (this.BackupReg != "")
            {
                List<string> VariablesCalendizations = new List<string>(this.BackupReg.Split('|'));
                string sRegistryUserKey = GetRegistryUserKey();
                foreach (string v in VariablesCalendizations)
                {
                    if (!string.IsNullOrEmpty(v.Split('=')[1]))
                    {
                        Registry.SetValue("HKEY_USERS\\" + sRegistryUserKey + "\\Software\\Microsoft\\Office\\" + sVersion + "\\Outlook" + "\\Options" + "\\Calendar", v.Split('=')[0], v.Split('=')[1], RegistryValueKind.DWord);
                    }
                }
            }
        }
        /// <summary>
        /// Finds the SID of the current user by matching a ProfileList ProfileImagePath against the
        /// Documents folder path. It returns an empty string when no profile matches.
        /// </summary>
        public static string GetRegistryUserKey()
        {
            string UserName = "";
            string subKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\ProfileList";
            string sCurrentUser = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            using (RegistryKey baseKey = Registry.LocalMachine.OpenSubKey(subKey))
            {
                if (baseKey != null)
                    foreach (string sAux in baseKey.GetSubKeyNames())
                        if (sAux.StartsWith("S-1-5-21"))
                            using (RegistryKey rk = baseKey.OpenSubKey(sAux))
                            {
                                object val = rk.GetValue("ProfileImagePath");
                                // A substring test is used because the Documents path lies under
                                // the profile folder, for example "C:\Users\x\Documents" contains
                                // "C:\Users\x".
                                if ((val != null) && (sCurrentUser.ToString().IndexOf(val.ToString(), StringComparison.OrdinalIgnoreCase) > -1))
                                {
                                    // The last segment of the key name is the SID itself, which is
                                    // used under HKEY_USERS.
                                    UserName = Path.GetFileName(rk.Name);
                                    break;
                                }
                            }
            }
            return UserName;
        }
        /// <summary>
        /// Free resources
        /// and deletes comObject
        /// from static memory
        /// </summary>
        public void ReleaseComObjects()
        {

            try
            {
                // Waits for Outlook to exit before releasing, so the references are not dropped
                // while the application is still shutting down.
                WaitForExitApplication();

                if (this.outExplorer != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.outExplorer);
                }

                if (this.outNameSpace != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.outNameSpace);
                }

                if (this.outlook != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.outlook);
                }

                // The fields are cleared only on the success path. If a release throws, the catch
                // returns with the fields still set.
                this.outExplorer = null;
                this.outNameSpace = null;
                this.outlook = null;

                return;
            }
            catch  
            {
                return;
            }
            finally
            {
                try
                {
                    // Collect followed by WaitForPendingFinalizers lets remaining runtime callable
                    // wrappers finalize and release their COM references.
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();

                    
                }
                catch  
                {

                }
            }
        }

        /// <summary>
        /// Change Window State
        /// from App
        /// </summary>
        /// <param name="WindowState"></param>
        public override void LMSO_ChangeWindowState(OfficeWindowState WindowState)
        {
            try
            {

                if (this.outExplorer != null)
                {
                    System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

                    switch (WindowState)
                    {
                        case OfficeWindowState.Normal:
                            // Setting WindowState may not take effect right away, so it is set
                            // repeatedly until Outlook reports the new state or 10 seconds have
                            // passed.
                            while (this.outExplorer.WindowState != Microsoft.Office.Interop.Outlook.OlWindowState.olNormalWindow && sw.ElapsedMilliseconds < 10000)
                            {
                                this.outExplorer.WindowState = Microsoft.Office.Interop.Outlook.OlWindowState.olNormalWindow;
                            }
                            sw.Stop();
                            sw = null;
                            break;

                        case OfficeWindowState.Minimized:
                            while (this.outExplorer.WindowState != Microsoft.Office.Interop.Outlook.OlWindowState.olMinimized && sw.ElapsedMilliseconds < 10000)
                            {
                                this.outExplorer.WindowState = Microsoft.Office.Interop.Outlook.OlWindowState.olMinimized;
                            }
                            sw.Stop();
                            sw = null;
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
		public override void GetOpenFiles(List<LMSOffice.ExerciseStatus.FileStatus> files)
		{

		}

        public override void LoadExerciseStatus(ExerciseInfo exerciseStatus)
        {
            base.LoadExerciseStatus(exerciseStatus);
		}
       
    }
}
