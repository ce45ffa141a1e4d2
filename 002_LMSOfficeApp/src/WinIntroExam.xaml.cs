/*
 * Loads exam details from a web service on a background worker, fills the shared ExamData, and
 * then either shows this intro window or goes straight to the exercise window. Window_Loaded
 * starts the worker. LoadData runs on the worker thread and pushes UI changes through the
 * Dispatcher. Worker_RunWorkerCompleted then decides between showing the window and calling
 * StartExercise. The same service reply controls the start-date and finish-date window, an
 * optional update that WebClient downloads and launches, and competition settings that need a
 * writable progress folder before the exam can start. Creative-exercise files arrive by drag and
 * drop or a file picker, pass MIME and extension checks, and then take the start-button path.
 */
using LMSOffice.ExerciseStatus;
using LMSOfficeApp.Code;
using LMSOfficeApp.JServices;
using log4net;
using log4net.Repository;
using LMSOEnums;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;

namespace LMSOfficeApp
{
    /// <summary>
    /// Interaction logic for WinIntroExam.xaml
    /// </summary>
    public partial class WinIntroExam : Window
    {
        #region "Properties"
        public bool bExistFilesFolder = false;
        /// <summary>
        /// Created lazily by InitWebClient and shared by the size probe in LoadData and the
        /// download in HyDownload_Click; disposed in Window_Closed.
        /// </summary>
        public WebClient webClient;       
        /// <summary>
        /// Set only when the service offers a new software version; it is both the size-probe URL
        /// and the download source, and staying empty tells Worker_RunWorkerCompleted to show the
        /// loading-complete text.
        /// </summary>
        public string sURLUpdate;
        public WSNewSoftVersion NewFilesVersion { get; set; }
        /// <summary>
        /// Becomes true whenever an update is offered, so a download that completes without
        /// cancellation closes this window after launching the installer.
        /// </summary>
        public bool bCloseAfterDownload = false;

        /// <summary>
        /// Filled in Window_Loaded before the worker starts, because LoadData sends it to the
        /// service.
        /// </summary>
        public string sCurrentVersion { get; set; }

        /// <summary>
        /// Evaluated once, at construction: with a debugger attached, update offers are skipped
        /// entirely.
        /// </summary>
        public bool bChekUpdates = !Debugger.IsAttached;
        private static readonly ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Runs LoadData off the UI thread; created in Window_Loaded and read by Window_Closing to
        /// decide whether to ask before closing.
        /// </summary>
        public BackgroundWorker Worker { get; set; }

        /// <summary>
        /// Must be assigned by the caller before the window loads, since Window_Loaded reads action
        /// and idVersion; LoadData overwrites many of its fields, and the same object is handed to
        /// WinExercises and WinSettings.
        /// </summary>
        public ExamData Data { get; set; }

        /// <summary>
        /// Gate for both worker handlers; set to true just before the first run, so DoWork loads
        /// data and the completion handler processes it.
        /// </summary>
        public bool bWorkerLoadData { get; set; }
        public bool bMandatoryUpdate { get; set; }

        public string sCurrentFilesInstallerPath = "";
        /// <summary>
        /// Temp-folder target of the update download; the completion handler launches whatever file
        /// is at this path.
        /// </summary>
        public string sUpdateLocalPath = "";
        public string sLastCode = "";
        #endregion

        #region "Constructor"
        public WinIntroExam()
        {
            InitializeComponent();
        }
        #endregion

        #region "Private methods"
        /// <summary>
        /// Themes the window, starts the data load and centres the window; any failure here shuts
        /// down the whole application.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only Assess shows the intro right away; other actions stay hidden until the
                // worker completes and decides whether the intro is needed at all.
                if (this.Data.action != ActionTypeProtocol.Assess)
                {
                    this.Visibility = Visibility.Hidden;
                }

                // Uses idVersion as passed in by the caller; LoadData later replaces it with the
                // exam's value, but the theme stays as chosen here.
                OfficeApplications AppSelected = LMSOffice.LMSOSysTools.GetOfficeApp(this.Data.idVersion);
                SetTheme(AppSelected, (OfficeVersionsApplication)this.Data.idVersion);
                // The progress bar takes the application's first colour through BrushConverter,
                // and the download link reuses the same brush.
                pb.Foreground = (SolidColorBrush)(new BrushConverter().ConvertFrom(SysTools.GetColor1(AppSelected)));
                HyDownload.Foreground = pb.Foreground;

                sCurrentVersion = SysTools.GetCurrentVersion();
                lblVersion.Content = string.Format("Selravel {0}", sCurrentVersion);
                // Indeterminate while the service call runs, because there is no progress to
                // report.
                SetProgressBar(true); //Indeterminate
                //'Load data 
                Worker = new BackgroundWorker();
                Worker.WorkerSupportsCancellation = true;
                Worker.DoWork += Worker_DoWork;
                Worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
                bWorkerLoadData = true;
                // The flag is set before the call so that DoWork, on the worker thread, already
                // sees it.
                RunWorkerAsync();
                SysTools.CenterWindow(this);
            }
            catch (Exception ex)
            {
                // After the error message, the start button is disabled and a pending load is
                // asked to cancel before the process exits.
                SysTools.ShowMesg(MessageTypes.ShowError, ex.Message);
                btnStartExam.IsEnabled = false;
                if (Worker != null && Worker.IsBusy)
                {
                    Worker.CancelAsync();
                }
                App.Current.Shutdown();
            }
        }
        /// <summary>
        /// Start button gets the non-flag style, close and settings get the flagged style, header
        /// parts are recoloured, and the main grid copies the cvH3 background.
        /// </summary>
        public void SetTheme(LMSOEnums.OfficeApplications App, OfficeVersionsApplication Version)
        {
            SysTools.ApplyButtonStyles(App, new List<Button>() { btnStartExam }, false);
            SysTools.ApplyButtonStyles(App, new List<Button>() { btnClose }, true);
            SysTools.ApplyButtonStyles(App, new List<Button>() { btnSettings }, true);
            SysTools.ChangeHeaderColor(App, grH1, cvH2, cvH3, borderMain);
            this.grMain.Background = this.cvH3.Background;
        }
        /// <summary>
        /// Swaps the logo for the exercise title built from Data, so it must run after LoadData has
        /// filled Data and on the UI thread.
        /// </summary>
        public void SetTitle()
        {
            imgLogo.Visibility = Visibility.Hidden;
            lblTitle.Text = SysTools.GetExerciseTitle(Data);
            lblTitle.UpdateLayout();
        }
        public void SetProgressBar(bool IsIndeterminate)
        {
            pb.IsIndeterminate = IsIndeterminate;
            // Going determinate resets the value to 0, so a download's progress starts from empty.
            if (!IsIndeterminate)
            {
                pb.Value = 0;
            }
        }
        public void RunWorkerAsync()
        {
            try
            {
                // BackgroundWorker.RunWorkerAsync throws when the worker is already busy, so a
                // second request while loading is ignored.
                if (Worker.IsBusy == false)
                {
                    Worker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.ShowError, ex.Message);

            }
        }
        /// <summary>
        /// Runs on a thread-pool thread; LoadData therefore reaches controls only through
        /// Dispatcher.Invoke.
        /// </summary>
        public void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (bWorkerLoadData)
            {
                LoadData();
            }
        }
        /// <summary>
        /// Runs on the UI thread once LoadData returns, and because LoadData uses the blocking
        /// Dispatcher.Invoke, every UI change it queued has already been applied.
        /// </summary>
        public void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (bWorkerLoadData)
                {
                    // A non-empty update URL means the label already shows the update message and
                    // size, so it is left alone.
                    if (string.IsNullOrEmpty(this.sURLUpdate))
                    {
                        lblPb.Content = Properties.Selravel.lblLoadingComplete;
                    }
                    SetProgressBar(false);
                    // Joined names such as "|Play|Assess|Review|"; the search term below is not
                    // wrapped in pipes, so it is a plain substring test against this string.
                    var lstProcedures = string.Format("|{0}|{1}|{2}|", ActionTypeProtocol.Play, ActionTypeProtocol.Assess, ActionTypeProtocol.Review);
                    // Dropping a JSON file on the user name starts an exercise from it; that is
                    // allowed in every mode except Assess.
                    lblUserName.AllowDrop = Data.action == ActionTypeProtocol.Assess ? false : true;
                    // The intro is shown for the listed actions, for a non-default exam, or when
                    // start is disabled (error, unavailable dates, mandatory update); only a
                    // default exam with another action and an enabled start skips straight to the
                    // exercise.
                    if (lstProcedures.IndexOf(Data.action.ToString()) > -1 || !Data.bDefaultExam || !btnStartExam.IsEnabled)
                    {
                        // Removes the wait window that may have been shown by the caller before
                        // the intro becomes visible.
                        SysTools.WinWaitHide(this);
                        this.Visibility = Visibility.Visible;
                    }
                    else
                    {                                             
                        StartExercise();
                    }
                }
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.ShowError, ex.Message);
            }
        }
        /// <summary>
        /// Calls the exam-info service once, copies the reply into Data, and applies the UI results
        /// through the Dispatcher; any exception ends with start and the creative panel disabled
        /// and the error shown.
        /// </summary>
        public void LoadData()
        {
            try
            {
                string sHTML;
                bool bAvailable;
                string sErrorMessage = "";
                // The requested Office version comes from Data.idVersion and the installed one
                // from the local machine; both go to the service with the client version.
                string sOfficeVersion = LMSOffice.LMSOSysTools.GetOfficeVersion((OfficeVersionsApplication)(int)Data.idVersion);
                string sInstalledOfficeVersion = LMSOffice.LMSOSysTools.GetInstalledOfficeVersion();

                #region "Execute service to get examen information"
                string b = "";

                // The client is built from the course page URL, service URL and local-service flag
                // and closed immediately after the single call.
                SelravelClient ws = SysTools.GetWebService(Data.sURLCoursePage, Data.sURLWService, Data.bUseLocalWebService);
                var InfoExam = ws.GetExamInfo(Data.s, Data.idExam, Data.idActivation, Data.idLanguageActivation, sCurrentVersion, b, sOfficeVersion, sInstalledOfficeVersion);

                SysTools.CloseWebService(ws);
                WSExamData wsExamData = InfoExam;
                // These two are copied before the null checks, so they are set even when the exam
                // is missing.
                NewFilesVersion = wsExamData.NewFilesVersion;
                sCurrentFilesInstallerPath = wsExamData.sCurrentFilesInstallerPath;
                #endregion

                #region "Set exam values"
                // A missing exam or a missing student name each sets an error message and skips
                // the whole block below; the message is reported after the block.
                if (wsExamData.Exam == null)
                {
                    sErrorMessage = Properties.Selravel.InfoExamNotExist;
                }
                else if (wsExamData.Exam.sStudent == null)
                {
                    sErrorMessage = Properties.Selravel.InfoExamLoginIncorrect;
                }
                else
                {
                    // Script errors are suppressed before the HTML is navigated, so a faulty
                    // script in the instructions raises no dialog.
                    SysTools.WBHideScriptErrors(wbInst, true);
                    // Wraps the instructions in a full page with UTF-8 charset, a script include,
                    // Segoe UI styling and a body ondragover handler that cancels drag-over inside
                    // the browser; braces are doubled because the template goes through
                    // string.Format, and image paths are rewritten against the course page URL.
                    sHTML = SysTools.ChangeImagePaths(Data.sURLCoursePage, string.Format("<html><head><meta charset=\"UTF-8\"><script type=\"text/javascript\" src=\"https://ajax.googleapis.com/ajax/libs/jquery/1.11.2/jquery.min.js\"></script><style>body{{ font-family: 'Segoe UI'; color: #39383a; font-size: 12px; margin: 0px; padding: 5px; }} table{{font-family: 'Segoe UI'; color: #39383a; font-size: 11px;}}</style></head><body ondragover='window.event.returnValue=false;'>{0}</body></html>", wsExamData.Exam.sInstructions), false);
                    Data.bCanDebug = wsExamData.Exam.bCanDebug;
                    Data.sUserName = wsExamData.Exam.sStudent;
                    Data.tLimitTime = wsExamData.Exam.tLimitTime;
                    Data.dUTCStartDate = wsExamData.Exam.dUTCStartDate;
                    Data.dUTCFinishDate = wsExamData.Exam.dUTCFinishDate;
                    Data.idApplication = wsExamData.Exam.idApplication;
                    // Replaces the caller's version with the exam's own; the theme chosen in
                    // Window_Loaded is not redone.
                    Data.idVersion = wsExamData.Exam.idVersion;
                    Data.idLanguageExam = wsExamData.Exam.idLanguage;
                    Data.sExamName = wsExamData.Exam.sExam;
                    Data.bDefaultExam = wsExamData.Exam.bDefault;
                    Data.sExerciseDesc = sHTML;
                    // The short description is a restyled copy of the same HTML made by
                    // GetExerciseDescription, falling back to the original if restyling fails.
                    Data.sSmallExerciseDesc = GetExerciseDescription(sHTML);
                    // A null flag from the service counts as false.
                    Data.bApplyAsyncConf1 = wsExamData.Exam.bApplyAsyncConf1 ?? false;
                    Data.bApplyAsyncConf2 = wsExamData.Exam.bApplyAsyncConf2 ?? false;


                    #region "Save competition values"
                    // Always a fresh object, so defaults apply when the service sends no
                    // additional info and nothing survives from an earlier load.
                    Data.ExamAdditionalInfo = new LMSOffice.ExamAddInfo();
                    if (wsExamData.AddInfo != null)
                    {
                        Data.ExamAdditionalInfo.bMOSCompetition = wsExamData.AddInfo.bMOSCompetition;
                        Data.ExamAdditionalInfo.bHideResults = wsExamData.AddInfo.bHideResults;
                        Data.ExamAdditionalInfo.sPathToSaveProgress = wsExamData.AddInfo.sPathToSaveProgress;

                        // Expansion runs only when a '%' is present, so a value such as
                        // "%USERPROFILE%\Results" becomes a real folder path.
                        if(!string.IsNullOrWhiteSpace(Data.ExamAdditionalInfo.sPathToSaveProgress) 
                            && Data.ExamAdditionalInfo.sPathToSaveProgress.Contains("%"))
                        {
                            Data.ExamAdditionalInfo.sPathToSaveProgress = System.Environment.ExpandEnvironmentVariables(Data.ExamAdditionalInfo.sPathToSaveProgress);
                        }
                    }
                    #endregion


                    // The access path is first turned into "Login.aspx" and then every
                    // "Login.aspx" is removed, so whichever of the two the URL contained is
                    // stripped before saving.
                    SysTools.SaveURLProperty(Data.sURLCoursePage.Replace(SysTools.sAccessUrl, "Login.aspx").Replace("Login.aspx", ""));
                    // Open when either date is missing; otherwise the start is compared with the
                    // server's current UTC date and the finish with the local UTC clock, e.g.
                    // start day 10, finish day 20, server day 12 and local day 12 gives true.
                    bAvailable = Data.dUTCStartDate == null || Data.dUTCFinishDate == null || (wsExamData.UTCCurrentDate >= Data.dUTCStartDate && System.DateTime.UtcNow <= Data.dUTCFinishDate);

                    // Invoke blocks the worker until these UI changes finish, so the completion
                    // handler sees their final state.
                    this.Dispatcher.Invoke(() =>
                    {
                        SetTitle();
                        bool bExtendForm = false;
                        // Loading the HTML raises wbInst_LoadCompleted, which may lock down the
                        // browser's options.
                        wbInst.NavigateToString(sHTML);

                        #region "Views"
                        if (Data.action != ActionTypeProtocol.Assess)
                        {
                            this.lblUserName.Content = wsExamData.Exam.sStudent;
                        }
                        #endregion

                        // Availability sets the baseline; the steps below can only turn start off
                        // again, never back on.
                        btnStartExam.IsEnabled = bAvailable;

                        if (!bAvailable)
                        {
                            // Placeholders are reordered: the two message texts {2} and {3}
                            // surround the start and finish dates printed in short-date form.
                            SysTools.ShowMesg(MessageTypes.ShowWarn, string.Format("{2} {0:d} {3} {1:d}", Data.dUTCStartDate, Data.dUTCFinishDate, Properties.Selravel.InfoExamNotValid1, Properties.Selravel.InfoExamNotValid2));

                        }

                        #region "Check updates"
                        // An update is offered only when not debugging and the service reports a
                        // new version; a mandatory one also disables start, which makes the
                        // completion handler show the intro.
                        if (bChekUpdates && wsExamData.NewSoftVersion != null)
                        {
                            txtDownload.Visibility = Visibility.Visible;
                            string sMsgDesc = wsExamData.NewSoftVersion.bMandatory ? Properties.Selravel.IntroMsgUpdateMandatory : Properties.Selravel.IntroMsgUpdate;
                            if (wsExamData.NewSoftVersion.bMandatory)
                            {
                                btnStartExam.IsEnabled = false;
                            }
                            sURLUpdate = wsExamData.NewSoftVersion.sFile;
                            imgUpdate.Visibility = Visibility.Visible;
                            InitWebClient();
                            // OpenRead sends a request only to read the response headers; the
                            // Content-Length value is parsed for the size text, and a missing
                            // header converts to 0.
                            webClient.OpenRead(new Uri(sURLUpdate));
                            Int64 bytes_total = Convert.ToInt64(webClient.ResponseHeaders["Content-Length"]);
                            lblPb.Content = string.Format("{0} ({1})", sMsgDesc, SysTools.GetSizeString(bytes_total));
                            // Any offered update closes the intro once the downloaded installer
                            // has been launched.
                            this.bCloseAfterDownload = true;
                            bExtendForm = true;
                        }
                        #endregion
                        if (sErrorMessage != "") {
                            btnStartExam.IsEnabled = false;
                            SysTools.ShowMesg(MessageTypes.ShowError, sErrorMessage);
                        }
                        // The download area stays visible only when an update was offered.
                        if (!bExtendForm) {
                            grdDownload.Visibility = Visibility.Hidden;
                        }
                        // The creative-exercise panel follows the final state of the start button.
                        spCreative.IsEnabled = btnStartExam.IsEnabled;
                    });
                }
                #endregion

                // Reports the missing-exam or incorrect-login case that skipped the block above.
                if (sErrorMessage != "")
                {
                    this.Dispatcher.Invoke(() =>
                    {
                        btnStartExam.IsEnabled = false;
                        spCreative.IsEnabled = false;
                        SysTools.ShowMesg(MessageTypes.ShowError, sErrorMessage);
                    });
                }
            }
            catch (Exception ex)
            {
                //If any error happen in db or service
                this.Dispatcher.Invoke(() =>
                {
                    btnStartExam.IsEnabled = false;
                    spCreative.IsEnabled = false;
                    SysTools.ShowMesg(MessageTypes.ShowError, ex.Message);
                });
            }
        }
        /// <summary>
        /// Restyles the instructions HTML for the compact description: hides or shrinks images,
        /// forces font sizes to 8pt, zeroes body margins and removes empty paragraphs; on any
        /// exception the input is returned unchanged.
        /// </summary>
        private string GetExerciseDescription(string sHTML)
        {
            string sResult = sHTML;
            try
            {
                var doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(sHTML);

                string sStyleImg = "width: 25px;";
                string sStyleDisplay = "display: none;";
                string sStyleBody = "margin: 0px; padding: 0px";


                //https://html-agility-pack.net/select-nodes

                #region "Images, copy icons must be setting in none"
                var lstCopyIcons = doc.DocumentNode.SelectNodes("//img");
                // SelectNodes returns null, not an empty list, when nothing matches, hence the
                // check here and for the other queries.
                if (lstCopyIcons != null)
                {
                    foreach (var Node in lstCopyIcons)
                    {
                        // Images without a style are hidden; images that already have a style keep
                        // it, with the 25px width appended to the end of the current value.
                        if (Node.Attributes["style"] == null)
                        {
                            Node.Attributes.Add("style", sStyleDisplay);
                        }
                        else
                        {
                            var sStyle = Node.Attributes["style"].Value;

                            #region "Remove Display style"
                            int iIndexFontSize = sStyle.IndexOf("display");
                            if (iIndexFontSize > -1)
                            {
                                int iIndexColon = sStyle.IndexOf(";", iIndexFontSize);
                                if (iIndexColon == -1)
                                {
                                    iIndexColon = sStyle.Length - 1;
                                }
                                string sFontSizeStyle = sStyle.Replace(sStyle.Substring(iIndexFontSize, iIndexColon - iIndexFontSize), "");

                            }
                            #endregion

                            Node.Attributes["style"].Value += sStyleImg;
                        }
                    }
                }
                #endregion

                #region "Font size"
                // The XPath matches only styles containing "font-size:" with no space before the
                // colon.
                var ListStyles = doc.DocumentNode.SelectNodes("//*[contains(@style,'font-size:')]");
                if (ListStyles != null)
                {
                    foreach (var Node in ListStyles)
                    {
                        if (Node.Attributes["style"] != null)
                        {
                            var sStyle = Node.Attributes["style"].Value;
                            // Cuts from "font-size" up to the next semicolon and replaces that
                            // span, e.g. "color:red; font-size: 14px;" becomes "color:red;
                            // font-size: 8pt;"; the original size is never used, every match
                            // becomes 8pt.
                            int iIndexFontSize = sStyle.IndexOf("font-size");
                            if (iIndexFontSize > -1)
                            {
                                int iIndexColon = sStyle.IndexOf(";", iIndexFontSize);
                                if (iIndexColon == -1)
                                {
                                    iIndexColon = sStyle.Length - 1;
                                }
                                string sFontSizeStyle = sStyle.Substring(iIndexFontSize, iIndexColon - iIndexFontSize);
                                var sFonSize = sFontSizeStyle.ToLower().Replace(" ", "").Replace("font-size:", "").Replace("pt", "").Replace("px", "");
                                int iNewFontSize = 8;
                                Node.Attributes["style"].Value = sStyle.Replace(sFontSizeStyle, String.Format("font-size: {0}pt", iNewFontSize));
                            }
                        }
                    }

                }

                #endregion

                #region "Body"
                // Only the first body element is touched; its margin and padding are zeroed by
                // appending to any existing style or adding a new one.
                var body = doc.DocumentNode.SelectSingleNode("//body");
                if (body != null)
                {
                    if (body.Attributes["style"] == null)
                    {
                        body.Attributes.Add("style", sStyleBody);
                    }
                    else
                    {
                        body.Attributes["style"].Value += sStyleBody;
                    }
                }
                #endregion

                // Only the exact markup "<p>&nbsp;</p>" is removed; paragraphs with attributes or
                // other whitespace stay.
                sResult = doc.DocumentNode.OuterHtml.Replace("<p>&nbsp;</p>", "");
            }
            catch (Exception ex)
            {

            }
            return sResult;
        }
        #endregion

        #region "Controls events"
        /// <summary>
        /// Runs the competition folder check first, then shows the wait window and starts the
        /// exercise; AssessCreativeExercise also calls it directly with null event args.
        /// </summary>
        private void btnStartExam_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                #region "Check netrowk access"
                // Skipped when there is no additional info or the exam is not a competition.
                if(Data.ExamAdditionalInfo?.bMOSCompetition??false)
                {
                    try
                    {
                        // With no path from the service, the first line of the local
                        // network-location file is used; if that is empty too, the user is told
                        // and start is refused.
                        if (string.IsNullOrWhiteSpace(Data.ExamAdditionalInfo.sPathToSaveProgress))
                        {
                            Data.ExamAdditionalInfo.sPathToSaveProgress = GetNetworkLocationPath();
                        }

                        if (string.IsNullOrWhiteSpace(Data.ExamAdditionalInfo.sPathToSaveProgress))
                        {
                            SysTools.ShowMesg(MessageTypes.ShowHand, Properties.Selravel.IntroNetLocation);
                            return;
                        }
                        else
                        {
                            // Progress goes into a subfolder named after the cleaned exam name
                            // under the chosen location.
                            Data.ExamAdditionalInfo.sPathToSaveProgress = Path.Combine(Data.ExamAdditionalInfo.sPathToSaveProgress, SysTools.ClearTextForFileName(Data.sExamName));
                        }

                        // The base name is "user - person id - exam id", cleaned for use as a file
                        // name.
                        string sFileName = string.Format("{0} - {1} - {2}", Data.sUserName, Data.idPerson, Data.idExam);
                        Data.ExamAdditionalInfo.sBaseCompetitionFileName = SysTools.ClearTextForFileName(sFileName);
                        DirectoryInfo directory = new DirectoryInfo(Data.ExamAdditionalInfo.sPathToSaveProgress);
                        // Create does nothing when the folder already exists, so repeated starts
                        // are harmless.
                        directory.Create();

                        // A small test file is written and deleted to prove write access; any
                        // failure (permissions, unreachable share) lands in the catch and blocks
                        // the start.
                        string sPathToTestWrite = Path.Combine(Data.ExamAdditionalInfo.sPathToSaveProgress, string.Format("{0} - test.txt", Data.idPerson));
                        File.WriteAllText(sPathToTestWrite, "Prueba de escritura");
                        File.Delete(sPathToTestWrite);
                    }
                    catch (Exception ex)
                    {
                        SysTools.ShowMesg(ex);
                        return;
                    }
                }
                #endregion


                // Assess uses Create_WinWaitShow and other actions WinWaitShow; within each branch
                // the conditional always picks the same text, WaitAssess in the first and
                // WaitLoading in the second.
                if (Data.action == ActionTypeProtocol.Assess)
                {
                    SysTools.Create_WinWaitShow(Data, Data.action == ActionTypeProtocol.Assess ? Properties.Selravel.WaitAssess : Properties.Selravel.WaitLoading);
                }
                else
                {
                    SysTools.WinWaitShow(Data, Data.action == ActionTypeProtocol.Assess ? Properties.Selravel.WaitAssess : Properties.Selravel.WaitLoading);
                }
                StartExercise();
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(ex);
            }
        }

        /// <summary>
        /// Opens WinExercises with a back-reference to this window, the shared Data and optional
        /// competition info from a dropped JSON file; in Assess the intro is only hidden so it can
        /// come back, otherwise it is closed, and the last stored code is deleted after the new
        /// window shows.
        /// </summary>
        private void StartExercise(ExerciseInfo exerciseInfo = null)
        {
            var w = new WinExercises();
            w.winIntro = this;
            w.Data = Data;
            w.exerciseInfoCompetition = exerciseInfo;
            if (Data.action == ActionTypeProtocol.Assess)
            {
                this.Hide();
            }
            else
            {
                this.Close();
            }
            w.Show();
            SysTools.DeleteLastCode();
        }

        /// <summary>
        /// DragMove throws unless the left button is pressed, so only left clicks start a drag and
        /// any exception is ignored.
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.ChangedButton == MouseButton.Left)
                    this.DragMove();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Close button: the user is asked first, and only an answer other than Cancel shuts down
        /// the application.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SysTools.AskToReturnToSelravel(Data, MessageTypes.QuestionCancel) == MessageBoxResult.Cancel) return;
                App.Current.Shutdown();
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.ShowError, ex.Message);
            }
        }

        /// <summary>
        /// The document is taken as dynamic to reach the browser's COM object without interop
        /// types; when debugging is not allowed, the browser options are disabled.
        /// </summary>
        private void wbInst_LoadCompleted(object sender, NavigationEventArgs e)
        {
            try
            {
                dynamic doc = wbInst.Document;
                if (!Data.bCanDebug)
                {
                    SysTools.WBDisableOptionsWebBrowser(doc);
                }
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.ShowError, ex.Message);

            }
        }

        /// <summary>
        /// If a load is running and no cancellation is pending, the user may confirm to cancel it
        /// and close, otherwise closing is refused; a running download gets the same question
        /// afterwards, so both prompts can appear.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                if (Worker.IsBusy == true)
                {
                    if (Worker.CancellationPending == false
                        && SysTools.ShowMesg(MessageTypes.QuestionCancel, Properties.Selravel.IntroContentInProgress) == MessageBoxResult.Yes)
                    {
                        Worker.CancelAsync();
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                } //End Worker IsBusy

                //Check webclient
                if (webClient != null && webClient.IsBusy)
                {
                    if (SysTools.ShowMesg(MessageTypes.QuestionCancel, Properties.Selravel.IntroMsgCancelDownProgress) == MessageBoxResult.Yes)
                    {
                        webClient.CancelAsync();
                    }
                    else e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.ShowError, ex.Message);
            }
        }
        #endregion

        #region "Download Updates"
        /// <summary>
        /// While a download runs, the link offers to cancel it; otherwise it downloads the update
        /// into the temp folder under the file name from the URL, e.g. a URL ending in "Setup.exe"
        /// becomes "%TEMP%\Setup.exe".
        /// </summary>
        private void HyDownload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //Check webclient
                if (webClient != null && webClient.IsBusy)
                {
                    if (SysTools.ShowMesg(MessageTypes.QuestionCancel, Properties.Selravel.IntroMsgCancelDownProgress) == MessageBoxResult.Yes)
                    {
                        webClient.CancelAsync();
                    }
                }
                else if (!webClient.IsBusy)
                {
                    InitWebClient();
                    SetProgressBar(false); //not indeterminate
                    sUpdateLocalPath = Path.Combine(Path.GetTempPath(), Path.GetFileName(sURLUpdate));
                    // An earlier copy with the same name is deleted first so the new download does
                    // not mix with stale content.
                    if (File.Exists(sUpdateLocalPath))
                    {
                        File.Delete(sUpdateLocalPath);
                    }
                    webClient.DownloadFileAsync(new Uri(sURLUpdate), sUpdateLocalPath);
                }
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.ShowError, ex.Message);
            }
        }
        /// <summary>
        /// Creates the client only once so the progress and completion handlers are never attached
        /// twice.
        /// </summary>
        private void InitWebClient()
        {
            if (webClient == null)
            {
                webClient = new WebClient();
                webClient.DownloadProgressChanged += webClient_DownloadProgressChanged;
                webClient.DownloadFileCompleted += webClient_DownloadFileCompleted;
            }
        }

        /// <summary>
        /// The download reports percentages from 0 to 100, which go straight into the progress bar
        /// value and the percentage label.
        /// </summary>
        private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                pb.Value = e.ProgressPercentage;
                lblProgress.Content = string.Format("{0}%", e.ProgressPercentage);
                lblProgress.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.ShowError, ex.Message);
            }
        }
        /// <summary>
        /// A cancelled download does nothing; otherwise the downloaded file is launched, and the
        /// intro closes when bCloseAfterDownload is set.
        /// </summary>
        private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (!e.Cancelled)
                {
                    Process.Start(sUpdateLocalPath);
                    if (bCloseAfterDownload)
                    {
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.ShowError, ex.Message);
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            try
            {
                if (webClient != null)
                {
                    webClient.Dispose();
                }
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(MessageTypes.ShowError, ex.Message);
            }
        }

        #endregion

        #region "Creative Excercises"
        /// <summary>
        /// Accepts exactly one dropped file that is not a folder and passes it to
        /// AssessCreativeExercise; other drops get a message.
        /// </summary>
        private void spCreativePanel_Drop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] MyFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
                    if (MyFiles.Length > 1)
                    {
                        this.Activate();
                        SysTools.ShowMesg(MessageTypes.ShowHand, Properties.Selravel.IntroDragErrorFilesCount);
                    }
                    else if (SysTools.IsDirectory(MyFiles[0]) == true)
                    {
                        this.Activate();
                        SysTools.ShowMesg(MessageTypes.ShowHand, Properties.Selravel.IntroFileInvalid);
                    }
                    else
                    {
                        AssessCreativeExercise(MyFiles[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(ex);
            }
        }
        /// <summary>
        /// Switches to the creative-exercise layout: the panel is shown, the instructions and the
        /// version/start row are hidden, and the window resizes to fit; passing false leaves the
        /// layout unchanged.
        /// </summary>
        public void SwitchView(bool bIsCreativeExercise)
        {
            if (bIsCreativeExercise)
            {
                this.spCreative.Visibility = Visibility.Visible;
                this.grdMessage.Background = Brushes.White;
                this.wbInst.Visibility = Visibility.Hidden;
                this.grdVersionAndButton.Visibility = Visibility.Hidden;
                this.SizeToContent = SizeToContent.WidthAndHeight;
            }

        }
        #endregion

        /// <summary>
        /// The intro is collapsed while the modal settings window edits the shared Data, then shown
        /// again after it closes.
        /// </summary>
        private void btnSettings_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Visibility = Visibility.Collapsed;
                WinSettings w = new WinSettings();
                w.Data = this.Data;
                w.ShowDialog();
                this.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(ex);
            }
        }

        /// <summary>
        /// Checks that the file exists, waits until it is unlocked, validates its MIME type and
        /// extension for the exam's application, and in Assess mode starts the exam with it after
        /// the user confirms.
        /// </summary>
        private void AssessCreativeExercise(string sFile)
        {
            if (!File.Exists(sFile))
            {
                this.Activate();
                SysTools.ShowMesg(MessageTypes.ShowHand, Properties.Selravel.IntroDragErrorFileNotExist);
                return;
            }

            var fileInfo = new System.IO.FileInfo(sFile);
            // Each Yes re-checks the lock; any other answer abandons the file.
            while (SysTools.IsFileLocked(fileInfo))
            {
                Activate();
                if (SysTools.ShowMesg(MessageTypes.QuestionCancel, Properties.Selravel.ExcercisesCreativeFileLocked) != MessageBoxResult.Yes)
                {
                    return;
                }
            }

            // The MIME type is detected from the file content, so the extension alone does not
            // decide the check below.
            var sMIME = SysFileInfo.getMimeFromFile(sFile);
            string sExtention = Path.GetExtension(sFile);
            // Each entry is a pipe-joined group of extensions, and the entry at index n serves the
            // application whose id is n + 1, as the lookups below use idApplication - 1.
            var lstExtentions = new string[] { ".docx|.dotx|.docm", ".xlsx|.xlsm", ".pptx", ".accdb", ".pst" };
            
            // A zip MIME type passes for any application; a generic binary type passes only for
            // Word, Excel, Access or Outlook when the extension is in that application's group.
            bool bExtentionValiction =
                        (sMIME == "application/x-zip-compressed") ||
                        (this.Data.idApplication == (int)OfficeApplications.Word && sMIME == "application/octet-stream" 
                                    && lstExtentions[0].IndexOf(sExtention, StringComparison.OrdinalIgnoreCase) > -1) ||
                        (this.Data.idApplication == (int)OfficeApplications.Excel && sMIME == "application/octet-stream" 
                                    && lstExtentions[1].IndexOf(sExtention, StringComparison.OrdinalIgnoreCase) > -1) ||
                        (this.Data.idApplication == (int)OfficeApplications.Access && sMIME == "application/octet-stream" 
                                    && lstExtentions[3].IndexOf(sExtention, StringComparison.OrdinalIgnoreCase) > -1) ||
                        (this.Data.idApplication == (int)OfficeApplications.Outlook && sMIME == "application/octet-stream"
                                    && lstExtentions[4].IndexOf(sExtention, StringComparison.OrdinalIgnoreCase) > -1);

            if (bExtentionValiction)
            {

                // The extension must also be in the exam application's own group and the action
                // must be Assess, e.g. an Excel exam with ".xlsm" matches ".xlsx|.xlsm"; otherwise
                // the allowed extensions are shown.
                if (lstExtentions[this.Data.idApplication - 1].IndexOf(sExtention, StringComparison.OrdinalIgnoreCase) > -1 
                            && Data.action == ActionTypeProtocol.Assess)
                {
                    this.Activate();
                    if (SysTools.ShowMesg(MessageTypes.QuestionCancel, string.Format(Properties.Selravel.IntroCreativeContinue, Path.GetFileNameWithoutExtension(sFile),sFile)) == MessageBoxResult.Yes)
                    {
                        this.Data.sCreativeExerciseFilePath = sFile;
                        // The handler does not read its event args, so null is passed.
                        this.btnStartExam_Click(this.btnStartExam, null);
                    }
                }
                else
                {
                    this.Activate();
                    SysTools.ShowMesg(MessageTypes.ShowHand, string.Format(Properties.Selravel.IntroFileExtension, lstExtentions[this.Data.idApplication - 1]));
                }
            }
            else
            {
                this.Activate();
                SysTools.ShowMesg(MessageTypes.ShowHand, Properties.Selravel.IntroFileInvalid);
            }
        }
        /// <summary>
        /// Picks a single file and routes it through the same checks as a drop on the creative
        /// panel.
        /// </summary>
        private void btnUpload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Multiselect = false;
                ofd.Title = "Selravel";
                
                if (ofd.ShowDialog() == true)
                {
                    AssessCreativeExercise(ofd.FileName);
                }
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(ex);
            }

        }

        /// <summary>
        /// A single dropped file is read as JSON into ExerciseInfo and used to start the exercise
        /// directly; multiple files or a folder are ignored without a message.
        /// </summary>
        private void lblUserName_Drop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] MyFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
                    if (MyFiles.Length > 1)
                    {
                        return;
                    }
                    else if (SysTools.IsDirectory(MyFiles[0]) == true)
                    {
                        return;
                    }
                    else
                    {
                        ExerciseInfo exerciseInfo = null;
                        exerciseInfo = JsonConvert.DeserializeObject<ExerciseInfo>(File.ReadAllText(MyFiles[0]));
                        
                        StartExercise(exerciseInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(ex);
            }
        }
        /// <summary>
        /// Reads the first line of "Network Location.txt" in a fixed subfolder of the roaming
        /// application data folder, expanding environment variables when it contains '%'; returns
        /// null when the file is missing or empty, or after showing an error.
        /// </summary>
        private string GetNetworkLocationPath()
        {
            string sResult = null;
            try
            {
                var sWorkFolder = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Selravel"));
                var sConfigPath = Path.Combine(sWorkFolder.FullName, "Network Location.txt").Trim();

                if (File.Exists(sConfigPath))
                {

                    var sTextPath = File.ReadAllLines(sConfigPath);
                    if (sTextPath.Length > 0)
                    {
                        if (sTextPath[0].Contains("%"))
                        {
                            return Environment.ExpandEnvironmentVariables(sTextPath[0]);
                        }
                        return sTextPath[0];
                    }
                }
            }
            catch (Exception ex)
            {
                SysTools.ShowMesg(ex);
            }

            return sResult;
        }

    }
}
