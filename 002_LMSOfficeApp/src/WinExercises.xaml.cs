/*
 * Sets up one exercise session when the window loads. It shows a wait window and fills the header
 * from ExamData, then fetches the question data and resolves the templates and resources. Next it
 * creates the shared SysGlobal.OficeApp automation object, restores any saved partial progress,
 * and then either shows the question list or hides itself to assess a creative exercise.
 * Assessment runs on a BackgroundWorker. DoWork calls ValidateAndSave, ProgressChanged turns step
 * codes into UI actions, and RunWorkerCompleted chooses between shutting down, closing the exit
 * dialog or offering a retry. Data must be assigned before the window loads, and
 * ConfigAssessWorker runs before AssessCreativeExercise.
 */
using LMSOffice;
using ExerciseStatus = LMSOffice.ExerciseStatus;
using LMSOfficeApp.Code;
using LMSOfficeApp.JServices;
using LMSOEnums;
using log4net;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Web.UI.WebControls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Threading;

namespace LMSOfficeApp
{
    /// <summary>
    /// Interaction logic for WinExercises.xaml
    /// </summary>
    public partial class WinExercises : Window
    {
        #region 01) Variables, objetos y constantes

        /// <summary>
        /// In a static field initializer, GetCurrentMethod returns the type initializer, so
        /// DeclaringType resolves to WinExercises and log entries carry this class name.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Started through ChangeTimerStatus near the end of Window_Loaded, and only when loading
        /// reaches that point.
        /// </summary>
        private DispatcherTimer Timer { get; set; } = new DispatcherTimer();
        private DispatcherTimer TimerToCheckDialogBoxes { get; set; } = new DispatcherTimer();
        /// <summary>
        /// Must be set before Loaded fires. Window_Loaded reads Data.action at once, so a null
        /// value throws and ends in the catch block, which calls CloseForm.
        /// </summary>
        public ExamData Data { get; set; }
        /// <summary>
        /// Becomes true only at the very end of a fully successful load; any early exit or
        /// exception leaves it false.
        /// </summary>
        private bool WinLoaded { get; set; }
        /// <summary>
        /// Read by the worker handlers to decide whether wait messages are shown and whether a
        /// failed save offers a retry.
        /// </summary>
        private bool TimeFinished { get; set; }
        private bool errorWhenRezWin = false;
        private int timerSeconds;
        public WinIntroExam winIntro;
        private WinDebugMessage winMessage;
        public BackgroundWorker SaveProgressWorker;
        /// <summary>
        /// Stays null until ConfigAssessWorker runs, which happens only after the initial actions
        /// and any partial progress load succeed.
        /// </summary>
        public BackgroundWorker AssessWorker;

        /// <summary>
        /// Guarda los ejercicios completados en modo COMPETICIÓN
        /// </summary>
        public ExerciseStatus.ExerciseInfo exerciseInfoCompetition { get; set; }

        /// <summary>
        /// Searched by iOrder in SelectCurrentQuestion; if it is still null there, FirstOrDefault
        /// throws and the exception is only logged.
        /// </summary>
        private List<WSQuestion> QuestionsList;
        private WinExit WinExit { get; set; }
        private WinMsg winMsg;
        private TimeSpan? tTime;
        private WinEnlargeImg WinImgs;
        private string sQuestionsFontSize;
        private Process CurrentProcess;
        private bool bFinishExercise = false;
        private bool bLoadExerciseResults = false;
        private bool bMinimized;

        public bool SavingJSONProgress { get; set; } = false;

        /// <summary>
        /// Assigned only for MOS competition exams through SetJSONProgressFilePath; in every other
        /// case it keeps its default value.
        /// </summary>
        public string JSONProgressFilePath { get; set; }

        private const double WindowMinWidth = 200;
        private const double WindowMinHeight = 150;

        private bool CloseByCustomButton;

        private List<ExerciseStatus.FileStatus> InitialFilesStatus { get; set; }
        private List<ExerciseStatus.FileStatus> FilesStatus { get; set; }
        private string ProgressFilePath { get; set; }
        public ExerciseStatus.ExerciseInfo ProgressInfo { get; set; }
        private DateTime LastSavedJSONProgress;
        private bool ReturnToSelravel { get; set; }
        private bool LoadProgressCompletedQuestions { get; set; }

        private WSQuestion PartialProgressQuestion { get; set; }

        #endregion

        public WinExercises()
        {
            InitializeComponent();
        }

        #region 02) WINDOW: Loaded

        private bool ResizeInProcess = false;

        /// <summary>
        /// Runs the whole start-up sequence inside one try block. A false result from
        /// LoadTemplatesAndResources shuts the application down. A false result from the initial
        /// actions or from the partial progress load skips the rest silently. An exception is
        /// logged and shown, and then the form is closed.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                SysTools.WinWaitShow(Data);
                // Kept minimized while loading; the finally block restores Normal whatever the
                // outcome.
                WindowState = WindowState.Minimized;

                CurrentProcess = Process.GetCurrentProcess();

                // Results are loaded for every action except SendResultsAndAssessExercise, the
                // assess-only mode in which this window stays hidden.
                if (Data.action == ActionTypeProtocol.SendResultsAndAssessExercise)
                {
                    bLoadExerciseResults = false;
                }
                else
                {
                    bLoadExerciseResults = true;
                }

                // ------------------------------------------

                lblExam.Text = SysTools.GetExerciseTitle(Data);

                lblVersionTop.Content = string.Format("Selravel {0}", SysTools.GetCurrentVersion());
                lblVersionBottom.Content = string.Format("Selravel {0}", SysTools.GetCurrentVersion());
                // idVersion is narrowed to byte before the enum cast; the same conversion is
                // repeated below for Version.
                lblApp.Content = SysTools.GetApplicationName((OfficeVersionsApplication)(byte)Data.idVersion);

                // The image name is built from idVersion, e.g. idVersion 3 gives Images/App_3.png,
                // so each version needs its own packed image.
                var uriSource = new Uri(string.Format(@"pack://application:,,,/Images/App_{0}.png", Data.idVersion));
                Img_App.Source = new System.Windows.Media.Imaging.BitmapImage(uriSource);

                // Calls the handler directly with null event args to set the initial image state,
                // so that handler must not read its args.
                ImgPosition_MouseLeave(ImgPosition, null);

                LoadQuestionsFontSize();

                // Script errors are hidden on both browsers before the description is navigated,
                // so content loaded from here on does not pop up error dialogs.
                SysTools.WBHideScriptErrors(wbInst, true);
                SysTools.WBHideScriptErrors(wbExerciseDesc, true);
                wbExerciseDesc.NavigateToString(Data.sSmallExerciseDesc);


                if (Data.bCanDebug == true)
                {
                    btnReload.Visibility = Visibility.Visible;
                }
                else
                {
                    btnReload.Visibility = Visibility.Collapsed;
                }

                SetColors();

                SelectNavigationButtons();

                // The eBook icon appears only for these two actions and stays collapsed for all
                // others.
                if (Data.action == ActionTypeProtocol.SendResultsAndCloseOfficeApplication ||
                    Data.action == ActionTypeProtocol.DownloadResourceAndOpenApplication)
                {
                    imgeBook.Visibility = Visibility.Visible;
                }
                else
                {
                    imgeBook.Visibility = Visibility.Collapsed;
                }

                var Version = (OfficeVersionsApplication)(byte)Data.idVersion;
                var VersionStr = LMSOSysTools.GetOfficeVersion(Version);
                var InstalledVersion = LMSOSysTools.GetInstalledOfficeVersion();


                // Passed by ref into GetQuestionData, which may fill or replace it. The result is
                // later handed to ShowPartialProgress and LoadPartialProgress.
                var PartialProgress = new WSPartialProgress
                {
                    idExam = Data.idExam,
                    idActivation = Data.idActivation,
                    idLanguage = Data.idLanguageActivation
                };

                var QuestionData = GetQuestionData(VersionStr, InstalledVersion, ref PartialProgress);

                // An open WinDebugMessage is reused if one exists, and the last match in the
                // window list wins. Otherwise a new one is created. It is placed at the left edge,
                // 700 pixels above the bottom of the work area: a work area 1040 high gives Top
                // 340.
                if (Data.bCanDebug == true)
                {
                    var bFound = false;

                    foreach (Window win in Application.Current.Windows)
                    {
                        if (win is WinDebugMessage)
                        {
                            winMessage = win as WinDebugMessage;
                            bFound = true;
                        }
                    }

                    if (bFound == false)
                    {
                        winMessage = new WinDebugMessage();
                    }

                    winMessage.Left = 0;
                    winMessage.Top = SystemParameters.WorkArea.Height - 700;
                }

                PresentationSource.FromVisual(this);

                string sMainTemplateFullName = "";
                string sMainResourceFullName = "";
                string sAuxResourceFullName = "";
                string sMainResourceAdjustmentAppFullName = "";
                string sAuxResourceAdjustmentAppFullName = "";
                var TemplatesFullName = new List<string>();
                var DestinationFileNames = new List<string>();

                // Fills the ref file names and lists from the question templates and resources. On
                // false, the application shuts down in the else branch below.
                if (LoadTemplatesAndResources(VersionStr, 
                    QuestionData.Templates.ToList(),
                    QuestionData.Resources.ToList(), 
                    ref sMainTemplateFullName, 
                    ref sMainResourceFullName, 
                    ref sAuxResourceFullName, 
                    ref sMainResourceAdjustmentAppFullName, 
                    ref sAuxResourceAdjustmentAppFullName, 
                    ref TemplatesFullName, 
                    ref DestinationFileNames) == true)
                {
                    // Keeps only the template name and auto-open flag, the shape the Office layer
                    // needs for its initial actions.
                    var lTemplates = (from TemplateAux in QuestionData.Templates
                                      select new LMSOTemplates
                                      {
                                          sTemplate = TemplateAux.sTemplate,
                                          bAutoOpen = TemplateAux.bAutoOpen
                                      }).ToList();

                    // Bundles the language-specific templates directory, the resolved file names
                    // and the working directory for CreateOfficeApp.
                    var lFilePaths = new LMSOFilePaths(SysTools.GetTemplatesFilesDirectoryName((LMSOEnums.LMSOEnumLanguages)this.Data.idLanguageActivation),
                        sMainTemplateFullName,
                        sMainResourceFullName,
                        sAuxResourceFullName,
                        sMainResourceAdjustmentAppFullName,
                        sAuxResourceAdjustmentAppFullName,
                        Data.sWorkingDirectory);

                    var PartialProgressInfo = ShowPartialProgress(PartialProgress);

                    //Si no se encuentra el estado del ejercicio, se marca como operación inicial, es decir, marcamos la opción de eliminar los mensajes de actualización de Word, para que cuado comience el ejercicio no aparezca el mensaje para actualizar Calibri
                    var bInitialOperation = PartialProgressInfo == null;

                    // Must run before the following lines, which use SysGlobal.OficeApp and give
                    // it a back reference to this window.
                    CreateOfficeApp(Version, VersionStr, InstalledVersion, LoadValidations(QuestionData), lFilePaths, lTemplates, TemplatesFullName, DestinationFileNames);
                    SysGlobal.OficeApp.winQuestions = this;
                    SysGlobal.OficeApp.RefreshParametersString();

                    // Validation and window-name inspection timers start only for interactive
                    // modes; the assess-only mode never starts them.
                    if (Data.action != ActionTypeProtocol.SendResultsAndAssessExercise)
                    {
                        SysGlobal.OficeApp.LMSO_ChangeValidationsTimer(LMSOEnumTimerActions.Start, 500);
                        SysGlobal.OficeApp.LMSO_ChangeWindowsNameInspectorTimer(LMSOEnumTimerActions.Start, 1);
                    }

                    var bResultado = SysGlobal.OficeApp.LMSO_PerformInitialActions(lTemplates, bInitialOperation);

                    // Saved progress is applied only if the initial actions succeeded, and its
                    // result decides whether the rest of the setup runs.
                    if (bResultado == true && null != PartialProgressInfo)
                    {
                        bResultado = LoadPartialProgress(PartialProgressInfo, PartialProgress);
                    }

                    // Outlook gets its own handling, and below it is also the
                    // only case where the hidden assess-only window is still positioned.
                    if (Data.idApplication == (byte)OfficeApplications.Outlook)
                    {
                        HandleOutlook(lTemplates);
                    }

                    // When false, no worker is created, the timer is not started and WinLoaded
                    // stays false, yet the finally block still shows the window.
                    if(bResultado == true)
                    {
                        // Created here, before AssessCreativeExercise or any assess call further
                        // down in this method.
                        ConfigAssessWorker();

                        if (null != winMessage)
                        {
                            winMessage.Show();
                            winMessage.Activate();
                        }

                        // Interactive modes position the window, load the questions and expose a
                        // scripting bridge to wbInst; assess-only mode hides the window.
                        if (Data.action != ActionTypeProtocol.SendResultsAndAssessExercise)
                        {
                            SetWindowInitialPosition(true);
                            LoadQuestions();

                            wbInst.ObjectForScripting = new WebBrowserHelper(this, null);
                        }
                        else
                        {
                            Hide();
                        }

                        if (Data.action == ActionTypeProtocol.SendResultsAndAssessExercise && Data.idApplication == (byte)OfficeApplications.Outlook)
                        {
                            SetWindowInitialPosition(true);
                        }

                        if(null != winMessage)
                        {
                            // {0} is the line break and {1} to {15} follow the argument order
                            // below, so adding a field means changing both together.
                            string sText = "EXAM DATA:{0}Action: {1}{0}idActivation: {2}{0}idVersion: {3}{0}idCourse: {4}{0}idExam: {5}{0}sURLCoursePage: {6}{0}sResource: {7}{0}idLanguageActivation: {8}{0}bCanDebug: {9}{0}sUserName: {10}{0}tLimitTime: {11}{0}dUTCStartDate: {12}{0}dUTCFinishDate: {13}{0}idLanguageExam: {14}{0}sExamName: {15}{0}";

                            SysGlobal.OficeApp.DebugMessage(string.Format(sText, Environment.NewLine,
                                this.Data.action,
                                this.Data.idActivation,
                                this.Data.idVersion,
                                this.Data.idCourse,
                                this.Data.idExam,
                                this.Data.sURLCoursePage,
                                this.Data.sResource,
                                this.Data.idLanguageActivation,
                                this.Data.bCanDebug,
                                this.Data.sUserName,
                                this.Data.tLimitTime,
                                this.Data.dUTCStartDate,
                                this.Data.dUTCFinishDate,
                                this.Data.idLanguageExam,
                                this.Data.sExamName));

                            winMessage.chkAutoRefreshMS.IsChecked = false;

                            winMessage.InspectHotKeys = SysGlobal.OficeApp.InspectHotKeys;
                        }

                        // The null-conditional and null-coalescing operators treat a missing
                        // ExamAdditionalInfo as not a competition, so no JSON path is set.
                        if (Data.ExamAdditionalInfo?.bMOSCompetition ?? false)
                            SetJSONProgressFilePath();

                        // Assess-only mode takes precedence, so competition state is restored only
                        // in interactive modes.
                        if (Data.action == ActionTypeProtocol.SendResultsAndAssessExercise)
                        {
                            AssessCreativeExercise();
                        }
                        else if(this.exerciseInfoCompetition != null)
                        {
                            // Order matters here. The app status is restored first, then completed
                            // questions are marked, then the time limit is overwritten, and the
                            // current question is selected last.
                            SysGlobal.OficeApp.LoadExerciseStatus(this.exerciseInfoCompetition);
                            this.LoadCompletedQuestions(exerciseInfoCompetition.CompletedQuestions);
                            this.Data.tLimitTime = exerciseInfoCompetition.TimeLimit;
                            SelectCurrentQuestion(exerciseInfoCompetition.CurrentQuestion);
                        }

                        // The timer is started in both interactive and assess-only modes.
                        ChangeTimerStatus(LMSOEnumTimerActions.Start);

                        // Checked after the competition branch, which may have replaced
                        // tLimitTime; a null limit hides the timer panel.
                        if (Data.tLimitTime == null)
                        {
                            spTimer.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            spTimer.Visibility = Visibility.Visible;
                        }

                        WinLoaded = true;

                        SysGlobal.OficeApp.InspectClipboard = true;
                    }
                }
                else
                {
                    // Reached only when templates or resources could not be loaded.
                    Application.Current.Shutdown();
                }
            }
            catch (Exception ex)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(ex.Message, ex);
                }
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
                // Closes the form on any load exception; the finally block below still runs
                // afterwards.
                CloseForm();
            }
            finally
            {
                // Runs after success, failure, CloseForm or Shutdown alike, so the window always
                // leaves the minimized state and the wait window is hidden.
                WindowState = System.Windows.WindowState.Normal;
                SysTools.WinWaitHide(this);
            }
        }

        /// <summary>
        /// Matches on iOrder, not on list position. For example, 3 selects the question whose
        /// iOrder is 3. With no match the selection stays unchanged.
        /// </summary>
        private void SelectCurrentQuestion(int currentQuestion)
        {
            try
            {
                var questionOnList = this.QuestionsList.FirstOrDefault(a => a.iOrder == currentQuestion);

                if(null != questionOnList)
                {
                    this.lbQuestions.SelectedItem = questionOnList;
                }
            }
            catch (Exception ex)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(ex.Message, ex);
                }
            }
        }

        private void SetJSONProgressFilePath()
        {
            try
            {
                // The name is built from the user name, person id and exam id, e.g. user1, 12 and
                // 45 give "user1 - 12 - 45.json" before ClearTextForFileName cleans it.
                var sAuxFilePath = SysTools.ClearTextForFileName(string.Format("{0} - {1} - {2}.json", Data.sUserName, Data.idPerson, Data.idExam));

                // Stored under the roaming ApplicationData folder in a Selravel subfolder;
                // this only builds the path and does not create the directory.
                var aux = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Selravel"));

                // FileInfo is used only to obtain the full path string; nothing is read or written
                // here.
                var testAux = new FileInfo(Path.Combine(aux.FullName, sAuxFilePath));
                JSONProgressFilePath = testAux.FullName;
            }
            catch (Exception ex)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Each call builds a new worker and replaces the field. WorkerReportsProgress must be true
        /// because step codes travel through ReportProgress, which throws without it.
        /// </summary>
        private void ConfigAssessWorker()
        {
            AssessWorker = new BackgroundWorker();
            AssessWorker.WorkerReportsProgress = true;
            AssessWorker.DoWork += AssessWorker_DoWork;
            AssessWorker.ProgressChanged += AssessWorker_ProgressChanged;
            AssessWorker.RunWorkerCompleted += AssessWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Runs on the thread that started the worker and re-enables btnAssess first. Any exception
        /// from ValidateAndSave arrives here as e.Error.
        /// </summary>
        private void AssessWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                btnAssess.IsEnabled = true;

                if (e.Error == null)
                {
                    // In assess-only mode the Office app is closed, and the loop spins until the
                    // creative exercise file is no longer locked. Only then is the results page
                    // opened, and the application shuts down when bCloseAfterSendResults is set.
                    if (Data.action == ActionTypeProtocol.SendResultsAndAssessExercise)
                    {
                        SysTools.CloseOfficeApp(false);
                        var uFileInfo = new FileInfo(Data.sCreativeExerciseFilePath);

                        while (SysTools.IsFileLocked(uFileInfo))
                        {
                        }

                        if (SysGlobal.bCloseAfterSendResults == true)
                        {
                            SysTools.WinWaitHide(null);
                            // Starts the results page as a shell target, so the system's default
                            // handler for that address opens it.
                            Process.Start(Data.sPageResults);
                            Application.Current.Shutdown();
                        }
                    }
                    else
                    {
                        // In interactive modes a successful save either ends the application or
                        // closes a visible exit dialog, with CancelClose cleared first so that its
                        // closing is allowed.
                        if(SysGlobal.bCloseAfterSendResults == true)
                        {
                            Application.Current.Shutdown();
                        }
                        else
                        {
                            if (WinExit != null && WinExit.Visibility == Visibility.Visible)
                            {
                                WinExit.CancelClose = false;
                                WinExit.Close();
                            }
                        }
                    }

                }
                else
                {
                    // On failure, a visible exit dialog is closed before any prompt is shown.
                    if (WinExit != null && WinExit.Visibility == Visibility.Visible)
                    {
                        WinExit.CancelClose = false;
                        WinExit.Close();
                    }

                    // A retry is offered only when time ran out or in assess-only mode. If it is
                    // declined, assess-only mode shuts down and the other case just hides the wait
                    // window. Any other failure shows the error text.
                    if (TimeFinished == true || Data.action == ActionTypeProtocol.SendResultsAndAssessExercise)
                    {
                        if (SysTools.ShowMesg(MessageTypes.Question, Properties.Selravel.ExercisesErrorValidatingAndSavingResults) == MessageBoxResult.Yes)
                        {
                            Assess(true);
                        }
                        else if (Data.action == ActionTypeProtocol.SendResultsAndAssessExercise)
                        {
                            Application.Current.Shutdown();
                        }
                        else
                        {
                            SysTools.WinWaitHide(null);
                        }
                    }
                    else
                    {
                        SysTools.ShowMesg(MessageTypes.Error, e.Error.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(ex.Message, ex);
                }
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        /// <summary>
        /// ProgressPercentage carries an AssessmentWorkerProgress code, not a percentage. It runs
        /// on the UI side, and codes with no case are ignored.
        /// </summary>
        private void AssessWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                AssessmentWorkerProgress Progress;

                Progress = (AssessmentWorkerProgress)e.ProgressPercentage;

                switch (Progress)
                {
                    case AssessmentWorkerProgress.AppIsBusy:
                        {
                            SysTools.ShowMesg(MessageTypes.Exclamation, Properties.Selravel.MsgAppIsBusy);

                            break;
                        }
                    case AssessmentWorkerProgress.ShowWaitMessage:
                        {
                            // Wait and save messages appear only in assess-only mode or after time
                            // ran out, where the user cannot keep working.
                            if (Data.action == ActionTypeProtocol.SendResultsAndAssessExercise || TimeFinished == true)
                            {
                                SysTools.WinWaitShow(Data, Properties.Selravel.WaitAssess);
                            }

                            break;
                        }
                    case AssessmentWorkerProgress.HideWaitMessage:
                        {
                            SysTools.WinWaitHide(null);

                            break;
                        }
                    case AssessmentWorkerProgress.FinishExam:
                        {
                            FinishExam();
                            break;
                        }
                    case AssessmentWorkerProgress.FindAndCloseResultsWindow:
                        {
                            FindAndCloseResultsWindow();
                            break;
                        }
                    case AssessmentWorkerProgress.ShowSaveMessage:
                        {
                            if (Data.action == ActionTypeProtocol.SendResultsAndAssessExercise || TimeFinished == true)
                            {
                                SysTools.WinWaitShow(Data, Properties.Selravel.WatiSaving);
                            }

                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(ex.Message, ex);
                }
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        /// <summary>
        /// Runs on a pool thread, so the cultures are set on that thread before ValidateAndSave
        /// runs. The worker argument is passed through unchanged.
        /// </summary>
        private void AssessWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            SysTools.InitializeCultures(Data.idLanguageActivation);
            ValidateAndSave(e.Argument);
        }

        #endregion
    }
}
