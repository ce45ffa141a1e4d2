/*
 * Starts the application either from a protocol link passed as the single command-line argument
 * or, when no argument is given, from an access code typed into an input dialog. Before the
 * dialog, it first tries to refresh or reopen an existing page. Startup offers to end other copies
 * in the same session, parses the link into an ExamData and sets the UI culture from its language
 * id. It then branches on the action: the settings window, the compatibility checker alone, or the
 * exam flow of working-directory check, compatibility check, wait window, closing browser tabs and
 * opening WinIntroExam. SysGlobal.bIsClosing marks paths that already called Shutdown, and the
 * Office application is closed on exit.
 */
using System;
using System.Linq;
using System.Windows;
using System.Threading;
using System.ServiceModel;
using System.Globalization;
using LMSOfficeManage;
using LMSOfficeApp.Code;
using System.Diagnostics;
using System.Windows.Input;
using LMSOfficeApp.JServices;
using System.Windows.Markup;
using LMSOfficeApp.Properties;
using System.Collections.Generic;
using log4net;
using LMSOffice;
using LMSOEnums;

namespace LMSOfficeApp
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Used only by UpgradeSettings, whose failures are logged rather than shown to the user.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(App));

        /// <summary>
        /// Every exception from the steps below, including parse errors and StartApp's rewrapped
        /// message, ends in the catch block, which shows the message and shuts down.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                //Validate that the program only has an instance running.
                if (CheckProgramIsRunning(true))
                {
                    // True only when the user declined to close the other copy, so this second
                    // copy ends before any window opens.
                    Application.Current.Shutdown();
                    return;
                }

                // Command and Data are filled through the ref parameters of GetArguments.
                string Command = "";
                ExamData Data = null;
                // WPF makes the first window (the input dialog, WinCheckJService, WinSettings, the
                // compatibility checker or WinWait) the main window: OnExplicitShutdown keeps it from
                // ending the application when it closes. Every dead end calls Shutdown, and the mode
                // is relaxed to OnLastWindowClose only after a start window has been shown.
                Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
                //Load input parameters
                string[] Arguments = Environment.GetCommandLineArgs();
                // Only the executable path was passed, so there is no link to decode.
                if (Arguments.Length == 1)
                {
                    // The home file is tried only when no download page was refreshed; if either
                    // succeeds, that page takes over and this run ends.
                    if (RefreshBrowser() || SysTools.OpenHomeFile())
                    {
                        Application.Current.Shutdown();
                        SysGlobal.bIsClosing = true;
                        return;
                    }

                    // Runs before the dialog so that the pre-fill below reads settings carried
                    // over from the previous version.
                    UpgradeSettings();

                    WinInputArgument FRM = new WinInputArgument();

                    // Under a debugger, the dialog is pre-filled with the code and type that
                    // StartApp saved on the last debug run.
                    if (Debugger.IsAttached && Settings.Default.LastAccesCode != "")
                    {
                        FRM.txtArgument.Text = Settings.Default.LastAccesCode;
                        FRM.cbCommand.Text = Settings.Default.LastExamType;
                        Settings.Default.Save();
                    }

                    FRM.ShowDialog();
                    // Cancelling the dialog or leaving the code empty ends the app without opening
                    // any window.
                    if (FRM.DialogResult.Value)
                    {
                        if (FRM.txtArgument.Text.Trim() != string.Empty)
                        {
                            InitializeCultures(GetArguments(string.Format("lmso://{0}?{1}", FRM.cbCommand.Text, FRM.txtArgument.Text.Trim()), ref Command, ref Data, FRM.rbWSLocal.IsChecked.Value));
                            // The link is rebuilt with the command decoded by GetArguments, so the
                            // value saved for the next debug run matches what was parsed.
                            StartApp(Data, string.Format("lmso://{0}?{1}", Command, FRM.txtArgument.Text.Trim()), Command);
                        }
                        else
                        {
                            Application.Current.Shutdown();
                            SysGlobal.bIsClosing = true;
                        }
                    }
                    else
                    {
                        Application.Current.Shutdown();
                        SysGlobal.bIsClosing = true;
                    }
                }
                else if (Arguments.Length == 2)
                {
                    // Arguments[1] is the whole link, and this path never uses the local web
                    // service.
                    InitializeCultures(GetArguments(Arguments[1], ref Command, ref Data, false));
                    StartApp(Data, Arguments[1], Command);
                }
                else
                {
                    // Any argument count other than one or two is rejected.
                    SysTools.ShowMesg(MessageTypes.Error, "The arguments number is not correct.");
                    Application.Current.Shutdown();
                    SysGlobal.bIsClosing = true;
                }
                if (!SysGlobal.bIsClosing)
                    Application.Current.ShutdownMode = ShutdownMode.OnLastWindowClose;
            }
            catch (Exception ex)
            {
                // Typical causes are a missing key, a malformed number or an unknown command from
                // GetArguments, or the "Failed on StartApp" wrapper.
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
                if (Application.Current != null)
                {
                    Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;
                    Application.Current.Shutdown();
                }
            }
        }

        /// <summary>
        /// Settings.Upgrade copies user settings saved by an earlier assembly version. Clearing and
        /// saving UpgradeRequired keeps the copy from repeating on later starts. A failure is only
        /// logged, so the input dialog still opens.
        /// </summary>
        private void UpgradeSettings()
        {
            try
            {
                if (Settings.Default.UpgradeRequired)
                {
                    Settings.Default.Upgrade();
                    Settings.Default.UpgradeRequired = false;
                    Settings.Default.Save();
                }
            }
            catch (Exception ex)
            {

                if (log.IsErrorEnabled)
                {
                    log.Error("Error in UpgradeSettings.", ex);
                }

            }

        }

        /// <summary>
        /// Decodes the link into a key/value map and the command name, then builds ExamData from
        /// the required keys and copies the optional keys that are present. It returns the language
        /// id for InitializeCultures. A missing required key throws KeyNotFoundException, and a
        /// malformed number throws FormatException or OverflowException.
        /// </summary>
        private Byte GetArguments(string sArgument, ref string sCommand, ref ExamData Data, bool bUseLocalWebService)
        {
            Dictionary<string, string> Values = SysTools.DecodeArguments(sArgument, ref sCommand);
            // Enum.Parse is case-sensitive, so a command that names no ActionTypeProtocol member
            // throws ArgumentException.
            ActionTypeProtocol ActionCommand = (ActionTypeProtocol)Enum.Parse(typeof(ActionTypeProtocol), sCommand);

            // Byte.Parse limits idL to 0–255; for example, "300" throws OverflowException.
            Byte idLanguageActivation = Byte.Parse(Values["idL"]);

            Data = new ExamData(ActionCommand, long.Parse(Values["idActivation"]),
                                       short.Parse(Values["idVersion"]), short.Parse(Values["idCourse"]),
                                       long.Parse(Values["idExam"]), Values["URLCoursePage"],
                                       Values["URLResources"],
                                       idLanguageActivation,
                                       bUseLocalWebService);

            // Each optional key overwrites the ExamData default only when the link contains it.
            if (Values.Keys.Contains("sURLWService")) Data.sURLWService = Values["sURLWService"];

            if (Values.Keys.Contains("s")) Data.s = Values["s"];
            if (Values.Keys.Contains("idPerson")) Data.idPerson = long.Parse(Values["idPerson"]);
            if (Values.Keys.Contains("sChannelUpdate")) Data.sChannelUpdate = Values["sChannelUpdate"];
            if (Values.Keys.Contains("sOfficeVersion")) Data.sOfficeVersion = Values["sOfficeVersion"];

            return idLanguageActivation;
        }

        /// <summary>
        /// Stores the version and local settings in SysGlobal, then opens the window chosen by
        /// Data.action. Any error is rethrown as a new exception that keeps only the message, and
        /// Application_Startup shows that message.
        /// </summary>
        private void StartApp(ExamData Data, string sArgument, string sCommand)
        {
            try
            {
                SysGlobal.SelravelVersion = LMSOSysTools.GetSelravelVersion();
                SysGlobal.LocaSetting = SysLocalSetting.Load();
                switch (Data.action)
                {
                    case ActionTypeProtocol.ShowSettings:
                        // idApplication is computed from the original idVersion before 0 is
                        // replaced with 1, so version 0 still maps through GetOfficeApp(0).
                        Data.idApplication = (Byte)LMSOSysTools.GetOfficeApp(Data.idVersion);
                        if (Data.idVersion == 0)
                            Data.idVersion = 1;
                        WinSettings FRM = new WinSettings()
                        {
                            ShowActivated = true,
                            Topmost = true,
                            Data = Data
                        };
                        // Set before Show so that closing the settings window, the last window,
                        // ends the app.
                        Application.Current.ShutdownMode = ShutdownMode.OnLastWindowClose;
                        FRM.Show();
                        break;
                    case ActionTypeProtocol.ShowCompatibility:
                        Data.idApplication = (Byte)LMSOSysTools.GetOfficeApp(Data.idVersion);
                        if (Data.idVersion == 0)
                            Data.idVersion = 1;
                        Application.Current.ShutdownMode = ShutdownMode.OnLastWindowClose;
                        ShowCompatibilityWindow(Data, true);
                        // The link opens only the checker, so the app ends once it is done.
                        Application.Current.Shutdown();
                        SysGlobal.bIsClosing = true;
                        break;
                    default:
                        // When the user refuses to move the working directory, ValidateWorkingPath
                        // has already called Shutdown.
                        if (!ValidateWorkingPath(Data))
                            return;
                        Data.idApplication = (byte)LMSOSysTools.GetOfficeApp(Data.idVersion);
                        // Called without loadedFromWebApp, so a compatible setup passes silently
                        // and the "Do not show again" setting is honoured.
                        ShowCompatibilityWindow(Data);
                        // The EbookLP action goes straight to the e-book view without the loading
                        // wait window.
                        if (Data.action != ActionTypeProtocol.EbookLP)
                            SysTools.WinWaitShow(Data, Selravel.WaitLoading);
                        // Closes the web pages that launched the exam before the exam window takes
                        // focus.
                        CloseBrowserWindow();
                        WinIntroExam exam = new WinIntroExam
                        {
                            Data = Data,
                            sLastCode = sArgument
                        };
                        exam.SwitchView(Data.action == ActionTypeProtocol.EbookLP);
                        exam.Show();
                        exam.Activate();
                        break;

                }
                // Saves the text after the first '?' and the command so the input dialog can be
                // pre-filled on the next debug run.
                if (Debugger.IsAttached)
                {
                    Settings.Default.LastAccesCode = sArgument.Split('?')[1];
                    Settings.Default.LastExamType = sCommand;
                    Settings.Default.Save();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed on StartApp: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Brings each top-level window whose title contains one of five page titles
        /// (case-insensitive) to the foreground and sends Ctrl+W to close that tab. The matches are
        /// copied into a dictionary before any keys are sent, and errors are ignored so the exam
        /// still opens.
        /// </summary>
        private void CloseBrowserWindow()
        {
            try
            {
                foreach (KeyValuePair<IntPtr, string> win in InspectWindows.GetOpenWindows().Where(winAux =>
                    (winAux.Value.IndexOf("Selravel Benchmark Test", StringComparison.OrdinalIgnoreCase) > -1)
                    || (winAux.Value.IndexOf("Selravel Learning Path", StringComparison.OrdinalIgnoreCase) > -1)
                    || (winAux.Value.IndexOf("Selravel Login", StringComparison.OrdinalIgnoreCase) > -1)
                    || (winAux.Value.IndexOf("Selravel: Kinesthetic Learning Platform for Microsoft Office", StringComparison.OrdinalIgnoreCase) > -1)
                    || (winAux.Value.IndexOf("Selravel Logout", StringComparison.OrdinalIgnoreCase) > -1)

                    ).ToDictionary((key) => key.Key, (value) => value.Value))
                {
                    // A zero handle cannot be brought to the foreground, so it is skipped.
                    if (win.Key.ToInt32() != 0)
                    {
                        InspectWindows.SetForegroundWin(win.Key);
                        System.Windows.Forms.SendKeys.SendWait("^w");

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends F5 to every window whose title contains the download page title and reports
        /// whether any window received it. A true result makes startup end without showing the
        /// input dialog.
        /// </summary>
        private bool RefreshBrowser()
        {
            try
            {
                bool bRefresdBrowser = false;
                foreach (KeyValuePair<IntPtr, string> win in InspectWindows.GetOpenWindows().Where(winAux =>
                    (winAux.Value.IndexOf("Selravel Download Application", StringComparison.OrdinalIgnoreCase) > -1)
                    ).ToDictionary((key) => key.Key, (value) => value.Value))
                {
                    if (win.Key.ToInt32() != 0)
                    {
                        InspectWindows.SetForegroundWin(win.Key);
                        System.Windows.Forms.SendKeys.SendWait("{F5}");
                        bRefresdBrowser = true;
                    }
                }
                return bRefresdBrowser;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Closes the Office application on every exit; a failure is shown to the user but does not
        /// stop the exit.
        /// </summary>
        private void Application_Exit(object sender, ExitEventArgs e)
        {
            try
            {
                SysTools.CloseOfficeApp(false);
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        /// <summary>
        /// Looks for other processes with this process's name in the same Windows session. Culture
        /// is not yet initialised here, so the prompt language follows the system culture: Spanish
        /// when its name starts with "es-". Returns true only when the user declines. After
        /// killing, it calls itself without the question and kills again until none remain. Any
        /// exception yields false, so startup continues.
        /// </summary>
        private bool CheckProgramIsRunning(bool bShowQuestion)
        {
            bool bExist = false;
            try
            {
                Process CurrentProcess = Process.GetCurrentProcess();
                //Get all instances of application that are running except the current one

                List<Process> AllProcesses = (from Process q in Process.GetProcessesByName(CurrentProcess.ProcessName)
                                              where q.Id != CurrentProcess.Id && q.SessionId == CurrentProcess.SessionId
                                              select q).ToList();

                if (AllProcesses.Count > 0)
                {
                    string sMessage = "";
                    if (Thread.CurrentThread.CurrentCulture.Name.StartsWith("es-"))
                        sMessage = "Selravel ya esta abierto ¿Deseas cerrarlo para continuar?";
                    else
                        sMessage = "Selravel is already running, Do you want to close it to continue?";

                    if (!bShowQuestion || SysTools.ShowMesg(MessageTypes.Question, sMessage) == MessageBoxResult.Yes)
                    {
                        foreach (Process ProApp in AllProcesses)
                            ProApp.Kill();
                        bExist = CheckProgramIsRunning(false);
                    }
                    else
                        bExist = true;
                }
            }
            catch (Exception)
            {
            }
            return bExist;
        }

        /// <summary>
        /// WPF elements format with en-US unless LanguageProperty is overridden. This override
        /// applies the culture that SysTools just set. OverrideMetadata throws if called twice for
        /// the same type, and startup reaches it once.
        /// </summary>
        private static void InitializeCultures(Byte idLanguage)
        {
            SysTools.InitializeCultures(idLanguage);

            FrameworkPropertyMetadata md = new FrameworkPropertyMetadata(
                            XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag));
            FrameworkElement.LanguageProperty.OverrideMetadata(
                            typeof(FrameworkElement), md);
        }

        /// <summary>
        /// A null JService version opens WinCheckJService modally, and "NotAllowed" skips the check
        /// entirely. Otherwise the Office info decides whether the checker opens. On a web-launched
        /// request that does not need the checker, the result is reported in a message instead.
        /// </summary>
        private void ShowCompatibilityWindow(ExamData Data, bool loadedFromWebApp = false)
        {
            string version = WinCheckJService.GetJServiceVersion();
            if (version == null)
            {
                WinCheckJService frm = new WinCheckJService()
                {
                    Data = Data,
                    WindowState = WindowState.Normal
                };
                frm.ShowDialog();
            }
            else if (version != "NotAllowed")
            {
                UserOfficeInfo userOfficeInfo = new UserOfficeInfo(WinCheckCompatibility.GetOfficeInfo());
                // As in WinSettings' checker, an installed Office that is not compatible opens the
                // checker; before an exam only until the learner ticks "Do not show again".
                if (userOfficeInfo.IsOfficeInstalled && !userOfficeInfo.IsCompatible
                    && (loadedFromWebApp || !Settings.Default.OfficeCompatibilityNotShowAgain))
                {
                    new WinCheckCompatibility() { Data = Data, LoadedFromWebApp = loadedFromWebApp }.ShowDialog();
                }
                else if (loadedFromWebApp)
                {
                    // Reached on a web-launched check only when Office is either compatible or not
                    // installed, and the message names which of the two applies.
                    SysTools.ShowMesg(MessageTypes.OK, userOfficeInfo.IsOfficeInstalled ? Selravel.SettingsOffCompCorrect : Selravel.SettingsOffCompOffNotInstalled);
                }
            }
            return;
        }

        /// <summary>
        /// Uses Settings.WorkingDirectory when it is set, otherwise the local setting file's value.
        /// If the path lies under a OneDrive folder, the user is asked to change it. OK opens
        /// WinSettings and checks again, repeating until the path is moved or the user cancels.
        /// Cancel sets bIsClosing, shuts down and returns false.
        /// </summary>
        private bool ValidateWorkingPath(ExamData Data)
        {
            string workingDirectory;
            if (SysGlobal.LocaSetting != null)
            {
                workingDirectory = string.IsNullOrWhiteSpace(Settings.Default.WorkingDirectory) ? SysGlobal.LocaSetting.WorkingDirectory : Settings.Default.WorkingDirectory;
            }
            else
            {
                workingDirectory = Settings.Default.WorkingDirectory;
            }


            // Matching is on the lower-cased path: "D:\OneDrive\Work" becomes "d:\onedrive\work"
            // and matches, while "D:\OneDriveX\Work" does not.
            if (!string.IsNullOrWhiteSpace(workingDirectory) && workingDirectory.ToLower().Contains("\\onedrive\\"))
            {
                string caption = Selravel.SettingsMsgOneDrivePath + " " + workingDirectory;
                string message = Selravel.SettingsMsgOneDrivePathPleaseChange;

                if (SysTools.ShowMesg(MessageTypes.OKCancel, string.Format("{0}{1}{2}", caption, string.IsNullOrEmpty(caption) ? "" : Environment.NewLine, message)) == MessageBoxResult.OK)
                {
                    WinSettings win = new WinSettings()
                    {
                        ShowActivated = true,
                        Topmost = true,
                        Data = Data,
                        selectTabWithOneDrivePath = true
                    };
                    win.ShowDialog();
                    // Re-reads the settings after the dialog, so a path still under OneDrive asks
                    // again.
                    return ValidateWorkingPath(Data);
                }
                else
                {
                    SysGlobal.bIsClosing = true;
                    Application.Current.Shutdown();
                    return false;
                }
            }
            return true;
        }
    }
}
