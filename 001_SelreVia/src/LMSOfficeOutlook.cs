/*
 * Sets up a temporary Outlook profile, imports mail into it, and then removes it and its registry
 * traces. CreateProfile records the caller's current default profile through its ref argument,
 * builds the temporary profile, attaches the PST files and adds a POP3 account.
 * OutlookImportMessages then logs on to that profile through Outlook and imports message files
 * into its Inbox. RestoreProfile makes the recorded profile the default again and calls
 * DeleteJasperProfile, which deletes the temporary profile and then its keys under HKEY_USERS and
 * HKEY_CURRENT_USER for the installed Office version. The profile name field ties all these steps
 * together.
 */
using System;
using System.Globalization;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using System.IO;
using System.Runtime.InteropServices;
using Exception = System.Exception;
using Marshal = System.Runtime.InteropServices.Marshal;
using System.Threading;
namespace SelreVia
{
    class RALVONOOfficeOutlook
    {
        /// <summary>
        /// Entries from this class are written under the logger for Program, not under one named
        /// for this class.
        /// </summary>
        private static readonly log4net.ILog
            log = log4net.LogManager.GetLogger(typeof(Program));
        #region Atributos
        /// <summary>
        /// This one name is used for creating the profile, logging on to it, deleting it and
        /// cleaning the registry. Profile lookups compare it ignoring case, but registry subkeys
        /// are matched with a case-sensitive ==.
        /// </summary>
        private string sBratarexProfileName = "__SelravelProfile";
        #endregion
        #region Metodos
        /// <summary>
        /// sDefaultProfileName is written only when a default profile exists and is not the
        /// temporary one. Otherwise it keeps the caller's value, and the caller should later pass
        /// it to RestoreProfile.
        /// </summary>
        public void CreateProfile(ref string sDefaultProfileName, string sPSTFiles, string sOutlookAccountName)
        {            
            if (string.IsNullOrEmpty(sPSTFiles)) { throw new Exception("sPSTFiles can not be null or empty"); }
            // Empty entries are dropped but whitespace-only entries are not. For example,
            // "a.pst||b.pst|" becomes ["a.pst", "b.pst"].
            string[] arrPSTFiles = sPSTFiles.Split(new char[] { '|' }).Where(dataAux => !string.IsNullOrEmpty(dataAux)).ToArray();
            // Input such as "|||" passes the null-or-empty check above but leaves no entries, so
            // it fails here.
            if (arrPSTFiles.Length == 0) { throw new Exception("There must be at least one pst file to import"); }
            //*************
            //Deshacer cualquier perfil "selravel"
            this.DeleteJasperProfile();
            //*************
            dynamic JProfiles = BratarexopLoader.new_Profiles();
            dynamic JStore = null, JProfile = null, JPropertyBag = null, JSession = null, JAccounts = null, oAccount = null;
            //*************
            //Antes de crear el perfil "selravel" verificar si existe un perfil por defecto que debemos guardar
            try
            {
                JProfile = JProfiles.DefaultProfile;
                // Without this check the temporary profile could be recorded as the one to
                // restore.
                if (!string.Equals(sBratarexProfileName, JProfile.Name, StringComparison.OrdinalIgnoreCase))
                {
                    sDefaultProfileName = JProfile.Name;
                    log.Info("Se encontro un perfil por defecto: " + sDefaultProfileName);
                }
            }
            catch (Exception x)
            {
                // A missing default is not an error, so creation continues and sDefaultProfileName
                // keeps its incoming value.
                log.Info("No se encontro un perfil por defecto: " + x.Message);
            }
            //*************
            //Crear el perfil y los elementos
            log.Info("Creando perfil: " + sBratarexProfileName);
            //*************
            JProfile = JProfiles.Add(sBratarexProfileName, false, false, 0);
            log.Info("Perfil creado");
            // The previous default is kept only in sDefaultProfileName, and only RestoreProfile
            // sets it back.
            JProfile.Default = true;
            log.Info("Perfil definido como default");
            JStore = JProfile.Services.Add("CONTAB", "Selravel Address Book", false, 0);
            JPropertyBag = BratarexopLoader.new_PropertyBag();
            JStore.Configure(0, 0, JPropertyBag);
            // This is a fixed two-second wait after Configure, whether or not configuration has
            // finished.
            System.Threading.Thread.Sleep(2000);
            log.Info("Declarando RDO..");
            //*************
            JSession = BratarexoLoader.new_JRDOSession();
            log.Info("Iniciando sesion a " + sBratarexProfileName);
            // The check below compares the session's profile name with an exact, case-sensitive
            // comparison.
            JSession.Logon(ProfileName: sBratarexProfileName);
            //*************
            //Si no nos pudimos logear -> Lanzar una exception
            if (JSession.ProfileName != sBratarexProfileName)
            {
                // At this point the temporary profile already exists and is the default. The
                // exception leaves it that way until RestoreProfile or DeleteJasperProfile runs.
                throw new Exception(string.Format("Can not log in to \"{0}\". Signed in: \"{1}\"", sBratarexProfileName, JSession.ProfileName));
            }
            //*************
            log.Info("Sesion iniciada en: " + JSession.ProfileName);
            //*************
            foreach (string sPSTFile in arrPSTFiles)
            {
                // Each path is passed as given, with no existence check. OutlookImportMessages, by
                // contrast, skips missing files.
                JSession.Stores.AddPSTStore(sPSTFile, 1);
            }
            //*************
            string sServerName = "mailserver.example";
            string sSMTPServer = sServerName;
            //*************
            JAccounts = JSession.Accounts;
            // The account name, address and user name are all sOutlookAccountName, and POP3 and
            // SMTP use the same host.
            oAccount = JAccounts.AddPOP3Account(sOutlookAccountName, sOutlookAccountName, sServerName, sSMTPServer,
            sOutlookAccountName, "Password");
            //*************
            oAccount.SMTP_UseAuth = true;
            oAccount.Save();
            // The session is logged off before its references are dropped below.
            JSession.Logoff();
            // *** dispose variables promptly to make sure temp file is deleted
            try
            {
                JProfiles = null;
                JProfile = null;
                JStore = null;
                JPropertyBag = null;
                JSession = null;
                JAccounts = null;
                oAccount = null;
                // Collection runs twice with a finalizer wait each time, so that wrappers released
                // by the first round's finalizers are collected in the second.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception)
            {
                // ignored
            }
            //*************
            Thread.Sleep(1000);
        }
        /// <summary>
        /// A null or whitespace name skips the search, but the temporary profile is still deleted.
        /// </summary>
        public void RestoreProfile(string sDefaultProfileName)
        {
            log.Info("Iniciando RestoreProfile para: " + sDefaultProfileName);
            dynamic JProfiles = BratarexopLoader.new_Profiles();
            dynamic JProfile = null;
            //*************
            if (!string.IsNullOrWhiteSpace(sDefaultProfileName))
            {
                // The profile collection is indexed from 1 through Count inclusive, and only the
                // first case-insensitive match is made default.
                for (int i = 1; i <= JProfiles.Count; i++)
                {
                    JProfile = JProfiles.Item[i];
                    if (string.Equals(JProfile.Name, sDefaultProfileName, StringComparison.OrdinalIgnoreCase))
                    {
                        log.Info("Perfil: " + sDefaultProfileName + " encontrado.");
                        JProfile.Default = true;
                        log.Info("Perfil: " + sDefaultProfileName + " definido como default.");
                        break;
                    }
                }
            }
            //*************
            // *** dispose variables promptly to make sure temp file is deleted
            try
            {
                JProfiles = null;
                JProfile = null;
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            catch (Exception)
            {
                // ignored
            }
            //*************
            DeleteJasperProfile();
            log.Info("Terminado RestoreProfile...");
        }
        /// <summary>
        /// The temporary profile is expected to exist already, from CreateProfile, because Outlook
        /// logs on to it by name.
        /// </summary>
        public void OutlookImportMessages(string sMessages)
        {
            if (string.IsNullOrEmpty(sMessages)) 
            { 
                throw new Exception("sMessages can not be null or empty"); 
            }
            string[] arrMessages = sMessages.Split(new char[] { '|' }).Where(dataAux => !string.IsNullOrEmpty(dataAux)).ToArray();
            if (arrMessages.Length == 0) 
            { 
                throw new Exception("There must be at least one message to import"); 
            }
            // This starts Outlook through COM interop, and the finally block below quits it.
            Application oOUTApplication = new Application();
            NameSpace oMAPINameSpace = oOUTApplication.GetNamespace("MAPI");
            oMAPINameSpace.Logon(sBratarexProfileName);
            dynamic JSession = BratarexoLoader.new_JRDOSession();
            // The session is given the Outlook namespace's MAPI object, so both work on the same
            // logged-on profile without a second logon.
            JSession.MAPIOBJECT = oMAPINameSpace.MAPIOBJECT;
            try
            {
                foreach (string sMessage in arrMessages)
                {
                    // Paths that do not exist are skipped without error, so a list of only missing
                    // files imports nothing and returns normally.
                    if (File.Exists(sMessage))
                    {
                        // A new item is created in the shared session's default Inbox for each
                        // file, and the Inbox is looked up again on every pass.
                        dynamic JReceived = JSession.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Items.Add(6);
                        //*************
                        JReceived.Import(sMessage, 3);
                        JReceived.Save(); //Guardar items nuevos
                    }
                }
            }
            finally
            {
                // The finally block logs off, quits Outlook and releases both COM objects even
                // when an import throws.
                oMAPINameSpace.Logoff();
                oOUTApplication.Quit();
                if (oMAPINameSpace != null)
                    Marshal.ReleaseComObject(oMAPINameSpace);
                if (oOUTApplication != null)
                    Marshal.ReleaseComObject(oOUTApplication);
            }
            oOUTApplication = null;
            oMAPINameSpace = null;
        }
        /// <summary>
        /// Deletes the first profile whose name matches ignoring case. The registry is then cleaned
        /// whether or not a profile was found.
        /// </summary>
        public void DeleteJasperProfile()
        {
            log.Info("Iniciando DeleteJasperProfile...");
            dynamic JObject = BratarexopLoader.new_Profiles();
            dynamic JProfile = null;
            for (int i = 1; i <= JObject.Count; i++)
            {
                JProfile = JObject.Item[i];
                if (string.Equals(sBratarexProfileName, JProfile.Name, StringComparison.OrdinalIgnoreCase))
                {
                    log.Info("Se eliminara el perfil: " + JProfile.Name);
                    JProfile.Delete();
                    log.Info("Perfil eliminado");
                    break;
                }
            }
            // *** dispose variables promptly to make sure temp file is deleted
            try
            {
                JObject = null;
                JProfile = null;
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            catch (Exception)
            {
                // ignored
            }
            // The registry keys are cleared only after the COM references above have been dropped
            // and collected.
            ClearReg();
            log.Info("Terminado DeleteJasperProfile...");
            
        }
        /// <summary>
        /// Reads the Path value under the App Paths key for OUTLOOK.EXE and returns null when the
        /// key, the value or the directory is missing. For example, a path ending in "Office16"
        /// gives "16", which is formatted as "16.0". decimal.Parse uses the current culture and
        /// throws if the remaining text is not a number.
        /// </summary>
        public static string GetInstalledOfficeVersion()
        {
            string sOfficeVersion=null;
            using (RegistryKey oRegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE", false))
            {
                if (oRegKey != null)
                {
                    string sPath = (string)oRegKey.GetValue("Path");
                    if (!string.IsNullOrWhiteSpace(sPath))
                    {
                        DirectoryInfo olDir = new DirectoryInfo(sPath);
                        if (olDir.Exists)
                        {
                            decimal decVersion = decimal.Parse(olDir.Name.ToUpper().Replace("OFFICE", ""));
                            sOfficeVersion = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", decVersion);
                        }
                    }
                }
            }
            return sOfficeVersion;
        }
        /// <summary>
        /// When no version is found, the null version is interpolated as empty text in both key
        /// paths.
        /// </summary>
        private void ClearReg()
        {
            log.Info("Iniciando ClearReg...");
            // Get the version on the local machine
            var officeVersion = GetInstalledOfficeVersion();
            var registryUserKey = GetRegistryUserKey();
            string deleteProfilesKeyPath = $@"Software\Microsoft\Office\{officeVersion}\Outlook\Deleted Profiles";
            string profilesKeyPath = $@"Software\Microsoft\Office\{officeVersion}\Outlook\Profiles";
            // Delete the registry tree of the profile
            DeleteWinRegFromUsers($@"{registryUserKey}\{deleteProfilesKeyPath}");
            DeleteWinRegFromCurrentUser(deleteProfilesKeyPath);

            // por si queda el perfil BratarexProfile
            DeleteWinRegFromUsers($@"{registryUserKey}\{profilesKeyPath}");
            DeleteWinRegFromCurrentUser(profilesKeyPath);
            log.Info("Terminado ClearReg...");
        }
        /// <summary>
        /// Opens the key writable and does nothing if it is missing. It deletes the subtree only on
        /// an exact, case-sensitive name match, and returns after the first match.
        /// </summary>
        private void DeleteWinRegFromUsers(string sKeyName)
        {
            log.Info("DeleteWinRegFromUsers, Eliminando: " + sKeyName);
            using (RegistryKey oRegKey = Registry.Users.OpenSubKey(sKeyName, true))
            {
                if (oRegKey != null)
                {
                    // Go through each child subkey
                    foreach (string sSubKeyName in oRegKey.GetSubKeyNames())
                    {
                        // If the subkey has a Profile, delete the tree
                        if (sSubKeyName == sBratarexProfileName)
                        {
                            oRegKey.DeleteSubKeyTree(sBratarexProfileName);
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Works the same way as DeleteWinRegFromUsers, but under HKEY_CURRENT_USER.
        /// </summary>
        private void DeleteWinRegFromCurrentUser(string sKeyName)
        {
            log.Info("DeleteWinRegFromCurrentUser, Eliminando: " + sKeyName);
            using (RegistryKey oRegKey = Registry.CurrentUser.OpenSubKey(sKeyName, true))
            {
                if (oRegKey != null)
                {
                    // Go through each child subkey
                    foreach (string sSubKeyName in oRegKey.GetSubKeyNames())
                    {
                        // If the subkey has a Profile, delete the tree
                        if (sSubKeyName == sBratarexProfileName)
                        {
                            oRegKey.DeleteSubKeyTree(sBratarexProfileName);
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Finds the current user's SID by scanning HKLM ProfileList. It returns an empty string
        /// when no entry matches.
        /// </summary>
        public static string GetRegistryUserKey()
        {
            string sRUserKey = "";
            string sUserProfilesKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\ProfileList";
            string sUserProfile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            using (Microsoft.Win32.RegistryKey oRUserProfilesRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sUserProfilesKey, false))
            {
                if (oRUserProfilesRegKey != null)
                {
                    // recorrer todos los subkeys de profilelist
                    foreach (string sUserSid in oRUserProfilesRegKey.GetSubKeyNames())
                    {
                        // The S-1-5-21 prefix limits the scan to domain and local user account
                        // SIDs.
                        if (sUserSid.StartsWith("S-1-5-21"))
                        {
                            using (Microsoft.Win32.RegistryKey oRUserRegKey = oRUserProfilesRegKey.OpenSubKey(sUserSid, false))
                            {
                                object oUserPath = oRUserRegKey.GetValue("ProfileImagePath");
                                if (oUserPath != null)
                                {
                                    if (sUserProfile.ToString().IndexOf(oUserPath.ToString(), StringComparison.OrdinalIgnoreCase) > -1)
                                    {
                                        // The key's Name is its full path, so GetFileName keeps
                                        // only the last segment, which is the SID.
                                        sRUserKey = System.IO.Path.GetFileName(oRUserRegKey.Name);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return sRUserKey;
        }
        #endregion
    }
}
