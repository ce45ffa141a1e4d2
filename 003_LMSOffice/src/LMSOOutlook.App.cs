using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using LMSOEnums;
using Microsoft.Office.Interop.Outlook;

namespace LMSOffice
{
    public partial class LMSOOutlook : LMSOOfficeApp
    {
        /// <summary>
        /// Preferences values saved by the app before the exercise ("name=value|name=value"),
        /// written back by RestoreRegistryValues.
        /// </summary>
        public string BackupRegistry = "";

        /// <summary>
        /// Options\Calendar values saved by the app before the exercise, in the same form.
        /// </summary>
        public string BackupReg = "";

        /// <summary>
        /// Items whose sending was cancelled by outlook_ItemSend, waiting for DiscardOutlookItems.
        /// </summary>
        public List<object> ItemsToClose = new List<object>();

        /// <summary>
        /// Installed Office version ("16.0"), the key under Software\Microsoft\Office.
        /// </summary>
        public string sVersion;

        public LMSOOutlook(OfficeVersionsApplication _Course, string _sOfficeVersion, string _sInstalledOfficeVersion, ActionTypeProtocol _ActionProtocol, List<LMSOQuestions> ExamQuestions, LMSOEnumOfficeApp app, LMSOEnumLanguages language, LMSOFilePaths Paths, List<LMSOTemplates> Templates, ValidationEvenHandler validationEvenHandler, object _AuxObj, List<string> _AuxTemplates, List<string> _AuxResources)
            : base(_Course, _sOfficeVersion, _sInstalledOfficeVersion, _ActionProtocol, ExamQuestions, app, language, Paths, Templates, validationEvenHandler, _AuxObj, _AuxTemplates, _AuxResources)
        {
            sVersion = _sInstalledOfficeVersion;
            // The learner's default profile, where Outlook and SelreVia keep it; the exam profile is not the learner's.
            string sProfile = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\" + sVersion + @"\Outlook", "DefaultProfile", null);
            if (sProfile != sBratarexProfileNameST)
            {
                sDefaultProfileName = sProfile;
            }
        }

        /// <summary>
        /// Makes the exercise profile with SelreVia.exe from the .pst files among the templates.
        /// The profile that was the default before goes in and comes back as sDefaultProfileName.
        /// </summary>
        public void CreateOutlookProfile(List<LMSOTemplates> Templates)
        {
            try
            {
                string sPSTFiles = string.Join("|", Templates
                    .Where(Template => Path.GetExtension(Template.sTemplate).Equals(".pst", StringComparison.OrdinalIgnoreCase))
                    .Select(Template => Path.Combine(Directory.GetParent(sMyProjectsFilesPath).FullName, sTemplatesDirectoryName, Template.sTemplate)));

                string strCmd = string.Format(@"OutlookCreateProfile ""{0}"" ""{1}"" ""{2}""", (sDefaultProfileName ?? "").Replace("\"", "\\\""), sPSTFiles, autoText.OutlookAccountName);
                string sOutput = LMSOSysTools.CallConsoleApp(LMSOSysTools.GetUtilsPath(), strCmd);

                sOutput = string.IsNullOrEmpty(sOutput) ? "" : sOutput.Trim();
                if (!sOutput.Contains("Operation completed successfully!"))
                {
                    throw new System.Exception(sOutput);
                }
                sDefaultProfileName = Regex.Match(sOutput, @"DefaultProfileName=\[(.*)\]").Groups[1].Value;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(string.Format("Failed on CreateOutlookProfile: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Starts Outlook on the exercise profile and shows its Inbox. The security policy is
        /// relaxed first, so that Outlook reads it when it starts.
        /// </summary>
        public void OpenApp()
        {
            try
            {
                SaveCurrentSecurityConf();

                outlook = new Application();
                outlook.ItemSend += outlook_ItemSend;

                outNameSpace = outlook.GetNamespace("MAPI");
                outNameSpace.Logon(sBratarexProfileNameST, Type.Missing, false, false);

                outExplorer = outNameSpace.GetDefaultFolder(OlDefaultFolders.olFolderInbox).GetExplorer();
                outExplorer.Display();
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(string.Format("Failed on OpenApp: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Runs the four Outlook validation families, then discards an item whose sending was
        /// cancelled.
        /// </summary>
        public override void LMSO_Validate(LMSOQuestions Question, LMSOValidation v)
        {
            try
            {
                base.LMSO_Validate(Question, v);
                v.bReviewing = true;

                LMSOOutlook_Validate1(Question, v);
                LMSOOutlook_Validate3(Question, v);
                LMSOOutlook_Validate4(Question, v);
                LMSOOutlook_Validate5(Question, v);

                DiscardOutlookItems();
            }
            catch (COMException ex)
            {
                if (ex.ErrorCode != -2147418111 && ex.ErrorCode != -2146823683)
                {
                    LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Error, string.Format("Failed on LMSO_Validate, COMException error: {0}", ex.Message));
                }
            }
            catch (System.Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Error, string.Format("Failed on LMSO_Validate, Error: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Runs once. Outlook quits first; then the toolbar file, the registry values and the
        /// security policy are put back.
        /// </summary>
        public override void LMSO_Close(bool throwExceptionIfError)
        {
            try
            {
                if (bApplicationClosed == false)
                {
                    base.LMSO_Close(throwExceptionIfError);
                    outlook.Quit();
                    bApplicationClosed = true;
                    if (bRestoreQuickAccessToolbar == true)
                    {
                        Thread.Sleep(3000);
                        LMSOSysTools.RestoreFile(sCustomUIFilePath);
                    }
                    ReleaseComObjects();
                    RestoreRegistryValues();
                    RestoreSecurityConf();
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(string.Format("Failed on LMSO_Close: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Puts the Outlook window at the top-left corner in the area left by the instruction
        /// pane. The size is kept in iWinWidth and iWinHeight.
        /// </summary>
        public override void LMSO_SetSizeWindows(InstructionPanePositionMode PositionMode, System.Windows.Window win, bool bActivateWindow)
        {
            base.LMSO_SetSizeWindows(PositionMode, win, bActivateWindow);
            double nWidth = 0;
            double nHeight = 0;
            LMSOSysTools.GetSizeOfficeWindow(PositionMode, win, ref nWidth, ref nHeight);
            iWinWidth = (int)nWidth;
            iWinHeight = (int)nHeight;

            if (outExplorer != null)
            {
                LMSO_ChangeWindowState(OfficeWindowState.Normal);
                if (outExplorer.WindowState == OlWindowState.olNormalWindow)
                {
                    outExplorer.Top = 0;
                    outExplorer.Left = 0;
                    outExplorer.Width = iWinWidth;
                    outExplorer.Height = iWinHeight;
                }
                if (bActivateWindow)
                {
                    InspectWindows.ActivateWindow(InspectWindows.FindWindowByClassName(InspectWindows.sClassNameOutlookWindow, outExplorer.Caption));
                }
            }
        }

        public override void HideAllDocuments()
        {
            LMSO_ChangeWindowState(OfficeWindowState.Minimized);
        }

        public override void ShowAllDocuments()
        {
            LMSO_ChangeWindowState(OfficeWindowState.Normal);
        }
    }
}
