using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Media;
using System.IO;
using System.Timers;
using System.Windows.Threading;
using System.Data;
using System.Windows.Input;

using System.Windows;
using System.Windows.Forms;

using System.Globalization;
using System.Diagnostics;

using Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Access = Microsoft.Office.Interop.Access;
using Database = Microsoft.Office.Interop.Access.Dao.Database;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Windows.Automation;

using LMSOEnums;
using Microsoft.Vbe.Interop;
using IxroNo;
using LMSOHelpers;

namespace LMSOffice
{
    /// <summary>
    /// Base for the per-application exam drivers. It starts one Office application, runs question
    /// validations on a timer through a background worker, and records opened windows, hotkeys and
    /// clipboard text while the student works.
    /// </summary>
    public class LMSOOfficeApp
    {
        /// <summary>
        /// Step order matters. Paths and AutoText are set before the initial actions run, and those
        /// run before the Office application is created. The custom UI file is backed up before the
        /// application starts and can write to it. Measurement units are applied only after the
        /// application object exists.
        /// </summary>
        public LMSOOfficeApp (OfficeVersionsApplication _Course, string _sOfficeVersion, string _sInstalledOfficeVersion, ActionTypeProtocol _ActionProtocol,
                            List<LMSOQuestions> ExamQuestions, 
                            LMSOEnumOfficeApp _app, LMSOEnumLanguages _Language, LMSOFilePaths Paths, List<LMSOTemplates> Templates, ValidationEvenHandler validationEvenHandler,
                            object _AuxObj, List<String> _AuxTemplates, List<String> _AuxResources)
        {
            // Inicializando parámetros.
            app = _app;
            LMSO_ExamQuestions = ExamQuestions;
            Course = _Course;
            sOfficeVersion = _sOfficeVersion;
            sInstalledOfficeVersion = _sInstalledOfficeVersion;
            ActionProtocol = _ActionProtocol;
            AuxObj = _AuxObj;

            // Subscribing eventhandler method to event handler delegate
            ValidationPerformed += validationEvenHandler;

            Language = _Language;
            NumberFormat = new NumberFormatInfo();
            WindowNamesList = LMSOSysTools.GetWindowNamesList(Language);
            // The decimal separator is fixed to "." so numbers parse the same way whatever the
            // interface language is.
            NumberFormat.NumberDecimalSeparator = ".";
            WindowNamesOpenedList = new List<LMSOEnumWindows>();
            DocumentsWithAttemptsToClose = new List<string>();
            OpenedDocuments = new List<string>();
            InspectWindows = new LMSOInspectWindows();
            ValidationsTimer = new DispatcherTimer();
            WindowsOpenedTimer = new DispatcherTimer();
            sw = new Stopwatch();
            autoText = new IxroNo.IxroNoBase();
            PicturesPathInserted = new List<string>();

            // This is only the Office folder under local application data. The switch below
            // appends the per-application officeUI file name.
            sCustomUIFilePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),@"Microsoft\Office") ;
            bApplicationClosed = false;

            sResourceFilesPath = Paths.sResourceFilesPath;
            sTemplatesFilesPath = Paths.sTemplatesFilesPath;
            sMyProjectsFilesPath = Paths.sMyProjectsFilesPath;
            sTemplatesDirectoryName = Paths.sTemplatesDirectoryName;
            sMyResourcesFilesPath = Paths.sMyResourcesFilesPath;
            sMyTemplatesFilesPath = Paths.sMyTemplatesFilesPath;
            sWorkingDirectory = Paths.sWorkingDirectory;
            AuxTemplates = _AuxTemplates;
            AuxResources = _AuxResources;

            //Configurar AutoText comun para todas las aplicaciones.
            ConfiAutoText();

            //Acciones Iniciales
            LMSO_PerformInitialActionsBeforeStartApp(Templates);

            // Validation runs off the UI thread. The timer tick only starts this worker, so a slow
            // pass never blocks the dispatcher.
            ValidationsWorker = new BackgroundWorker();
            ValidationsWorker.DoWork += ValidationsWorker_DoWork;

            InspectHotKeys = new LMSOInspectHotKeys(InspectWindows);
            InspectHotKeys.HotkeyCatched += InspectHotKeys_HotkeyCatched;

            // This starts as null, so the first text seen on the clipboard always counts as a
            // change and is logged.
            ClipboardText = null;
            ClipboardNotification.ClipboardUpdate += ClipBoardChanged;

            switch (app)
            {
                case LMSOEnumOfficeApp.WORD:
                    sCustomUIFilePath = System.IO.Path.Combine(sCustomUIFilePath,"Word.officeUI");
                    LMSOSysTools.BackupFile(sCustomUIFilePath);

                    word = new Word.Application();
                    sOfficeUserName = word.UserName;
                    sOfficeInitials = word.UserInitials;
                    break;
                case LMSOEnumOfficeApp.EXCEL:
                    sCustomUIFilePath = System.IO.Path.Combine(sCustomUIFilePath, "Excel.officeUI");
                    LMSOSysTools.BackupFile(sCustomUIFilePath);

                    excel = new Excel.Application();
                    sOfficeUserName = excel.UserName;
                    break;
                case LMSOEnumOfficeApp.POWERPOINT:
                    sCustomUIFilePath = System.IO.Path.Combine(sCustomUIFilePath,"PowerPoint.officeUI");
                    LMSOSysTools.BackupFile(sCustomUIFilePath);

                    ppt = new PowerPoint.Application();
                    break;
                case LMSOEnumOfficeApp.ACCESS:
                    sCustomUIFilePath = System.IO.Path.Combine(sCustomUIFilePath, "Access.officeUI");
                    LMSOSysTools.BackupFile(sCustomUIFilePath);

                    access = new Access.Application();
                    break;
                // Outlook creates no application object here, so outlook stays null until a
                // derived class sets it. Only the UI file is backed up.
                case LMSOEnumOfficeApp.OUTLOOK:
                    sCustomUIFilePath = System.IO.Path.Combine(sCustomUIFilePath, "olkexplorer.officeUI");
                    LMSOSysTools.BackupFile(sCustomUIFilePath);
                    break;
            }

            // Only English and Spanish set units. English uses inches and Spanish uses
            // centimetres. Any other language keeps Office's current unit. PowerPoint and Access
            // are never touched.
            switch (Language)
            {
                case LMSOEnumLanguages.English:
                    if (word != null)
                    {
                        word.Options.MeasurementUnit = Word.WdMeasurementUnits.wdInches;
                    }
                    if (excel != null)
                    {
                        excel.MeasurementUnit = Excel.XlMeasurementUnits.xlInches;
                    }
                    break;
                case LMSOEnumLanguages.Spanish:
                    if (word != null)
                    {
                        word.Options.MeasurementUnit = Word.WdMeasurementUnits.wdCentimeters;
                    }
                    if (excel != null)
                    {
                        excel.MeasurementUnit = Excel.XlMeasurementUnits.xlCentimeters;
                    }
                    break;
            }

        }

        public int ProcessId { get; set; }

        /// <summary>
        /// Loads the language-dependent AutoText for the current app. Word and Excel each load both
        /// a core set and an expert set.
        /// </summary>
        public void ConfiAutoText()
        {
            // 005's catalogue numbers the languages as LMSOEnumLanguages does (1, 2, 17).
            switch(app)
            {
                case LMSOEnumOfficeApp.WORD:
                    autoText.WordCoreConfLangauge((MINETRAEnums.MINETRAEnumLanguages)Language);
                    autoText.WordExpertConfLangauge((MINETRAEnums.MINETRAEnumLanguages)Language);
                    break;
                case LMSOEnumOfficeApp.EXCEL:
                    autoText.ExcelCoreConfLangauge((MINETRAEnums.MINETRAEnumLanguages)Language);
                    autoText.ExcelExpertConfLangauge((MINETRAEnums.MINETRAEnumLanguages)Language);
                    break;
                case LMSOEnumOfficeApp.POWERPOINT:
                    autoText.PowerPointConfLangauge((MINETRAEnums.MINETRAEnumLanguages)Language);
                    break;
                case LMSOEnumOfficeApp.ACCESS:
                    autoText.AccessConfLangauge((MINETRAEnums.MINETRAEnumLanguages)Language);
                    break;
                case LMSOEnumOfficeApp.OUTLOOK:
                    autoText.OutlookConfLangauge((MINETRAEnums.MINETRAEnumLanguages)Language);
                    break;
            }
        }
        
        public LMSOEnumOfficeApp app { get; set; }

        public System.Windows.Window winQuestions { get; set; }

        public Word.Application word { get; set; }
        public Word.Document wordDoc { get; set; }

        public Excel.Application excel { get; set; }
        public Excel.Workbook excelWB { get; set; }

        public PowerPoint.Application ppt { get; set; }
        public PowerPoint.Presentation pptPresentation { get; set; }

        public Access.Application access { get; set; }
        public Access.CurrentData accessDB { get; set; }
        public Database accessCDB { get; set; }

        public Outlook.Application outlook { get; set; }
        public Outlook.NameSpace outNameSpace { get; set; }
        public Outlook.Explorer outExplorer { get; set; }

        /// <summary>
        /// Defined an event handler delegate to allow to subscribe the MainWindow.LMSO_ValidationPerformed method.
        /// It allow to pass authomatically the results of the validations.
        /// </summary>
        /// <param name="ValidationStatus"></param>
        /// <param name="sMessage"></param>
        public delegate void ValidationEvenHandler(LMSOValidationEstatus ValidationStatus, String sMessage);

        /// <summary>
        /// Event handler
        /// </summary>
        public event ValidationEvenHandler ValidationPerformed;

        public Int64 idExam {get; set;}
        public Int64 idActivation { get; set; }

        public List<LMSOQuestions> LMSO_ExamQuestions { get; set; }

        public MessageBoxResult LastMessageBoxResult { get; set; }

        public string sWorkingDirectory { get; set; }
        public string sMyTemplatesFilesPath { get; set; }
        public string sMyProjectsFilesPath { get; set; }
        public string sMyResourcesFilesPath { get; set; }
        public string sTemplatesFilesPath { get; set; }
        public string sResourceFilesPath { get; set; }
        public string sTemplatesDirectoryName { get; set; }

        public LMSOInspectWindows InspectWindows { get; set; }
        public LMSOEnumLanguages Language { get; set; }
        public DispatcherTimer ValidationsTimer { get; set; }
        public DispatcherTimer WindowsOpenedTimer { get; set; }

        public NumberFormatInfo NumberFormat { get; set; }
        public Dictionary<LMSOEnumWindows, String> WindowNamesList { get; set; }
        public List<LMSOEnumWindows> WindowNamesOpenedList { get; set; }
        public List<string> DocumentsWithAttemptsToClose { get; set; }
        public List<string> OpenedDocuments { get; set; }
        public List<string> PicturesPathInserted { get; set; }
        public Boolean bCloseAllDocuments { get; set; }
        public Boolean bRestoreQuickAccessToolbar { get; set; }
        public bool bApplicationClosed { get; set; }

        public string sCustomUIFilePath { get; set; }
        public Boolean bIsWindowsOpenedTimer { get; set; }
        public Int32 iWinWidth { get; set; }
        public Int32 iWinHeight { get; set; }

        public bool bCanDebug { get; set; }
        public bool SaveBeforeExit { get; set; }

        public IxroNoBase autoText { get; set; }

        public String sOfficeUserName { get; set; }
        public String sOfficeInitials { get; set; }

        public BackgroundWorker ValidationsWorker { get; set; }

        Stopwatch sw { get; set; }

        public ActionTypeProtocol ActionProtocol { get; set; }
        public object AuxObj { get; set; }
        public bool bResultsSent { get; set; }
        protected bool bCheckProcessOutlook { get; set; }
        public string sInstalledOfficeVersion { get; set; }
        public string sOfficeVersion { get; set; }
        public OfficeVersionsApplication Course { get; set; }
        public List<string> AuxTemplates { get; set; }
        public List<string> AuxResources { get; set; }
        public LMSOInspectHotKeys InspectHotKeys { get; set; }

        public System.Threading.Thread ImageInsertionInspector { get; set; }

        public ExamAddInfo ExamAdditionalInfo { get; set; }

        public String ClipboardText { get; set; }
        public Boolean InspectClipboard { get; set; }

        /// <summary>
        /// When this exercise began: the work files written since then travel in the progress zip.
        /// </summary>
        public DateTime dUTCExerciseStart { get; } = DateTime.UtcNow;

        /// <summary>
        /// Starts or stops the periodic validation pass. The default interval is 500 ms.
        /// </summary>
        public void LMSO_ChangeValidationsTimer(LMSOEnumTimerActions TimerAction, int iMilliseconds = 500)
        {
            try
            {
                //Iniciar Timer
                switch (TimerAction)
                {
                    case LMSOEnumTimerActions.Start:
                        //Suscribir evento
                        ValidationsTimer.Tick += new EventHandler(LMSO_ValidationsTimer_Tick);
                        ValidationsTimer.Interval = new TimeSpan(0, 0, 0, 0, iMilliseconds);
                        ValidationsTimer.Start();
                        // Lets derived classes know that validations are running, so they can
                        // begin checking the Outlook process.
                        bCheckProcessOutlook = true;
                        break;
                    case LMSOEnumTimerActions.Stop:
                        ValidationsTimer.Stop();
                        // Stopping validations also stops the hotkey inspector's timer. Starting
                        // does not restart it.
                        InspectHotKeys.ChangeTimerStatus(LMSOEnumTimerActions.Stop);
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Failed on LMSO_ChangeValidationsTimer: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Raises the validation event with the message, marking failures with an icon.
        /// </summary>
        /// <param name="ValidationStatus"></param>
        /// <param name="sMessage"></param>
        public void LMSO_ValidationPerformed_Event(LMSOValidationEstatus ValidationStatus, string sMessage)
        {
            try
            {

                string sMsgIcon = "";
                if (ValidationStatus == LMSOValidationEstatus.Fail)
                {
                    sMsgIcon = "✗ ";
                    sMsgIcon = string.Format("{0}{1}",sMsgIcon,sMessage);
                }
                else
                {
                    sMsgIcon = string.Format("{0}",sMessage);
                }

                if (ValidationPerformed != null)
                {
                    ValidationPerformed(ValidationStatus, sMsgIcon);
                }
            }
            catch (Exception ex)
            {
                // Errors raised by subscribers are swallowed once the application has closed,
                // because the UI receiving them may already be gone.
                if (!bApplicationClosed)
                {
                    throw new Exception(String.Format("Failed on LMSO_ValidationPerformed_Event: {0}",ex.Message));
                }
            }
        }

        /// <summary>
        /// Ticks that arrive while a pass is still running are dropped, not queued, so passes never
        /// overlap.
        /// </summary>
        private void LMSO_ValidationsTimer_Tick(object sender, EventArgs e)
        {
            //only execute if is not busy
            if(!ValidationsWorker.IsBusy)
            {
                ValidationsWorker.RunWorkerAsync();
            }
        }

        public virtual void CheckBackgroundProcess()
        {
        }

        /// <summary>
        /// Runs on a thread-pool thread, so overrides of LMSO_Validate and AsyncActions must not
        /// touch WPF objects directly.
        /// </summary>
        private void ValidationsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            LMSO_ValidateQuestions(true);
            AsyncActions();
        }

        public virtual void AsyncActions() { }

        /// <summary>
        /// Validate the current exam
        /// </summary>
        public void LMSO_ValidateQuestions(bool bAsynchronous)
        {
            try
            {
                //Read all the incorrect questions validation's.
                var Questions = LMSO_ExamQuestions.Where(q => q.bCorrect == false).OrderBy(q => q.iOrder);

                foreach (var Question in Questions)
                {
                    Int16 iTotalSolvedRequierdQuestions = 0;
                    foreach (Int16 iOrderRequired in Question.iOrderRequired)
                    {
                        // Find returns null when no question has the required order. That null
                        // throws here and is reported as a Fail for the whole pass.
                        if (LMSO_ExamQuestions.Find(x => x.iOrder == iOrderRequired).bCorrect)
                        {
                            iTotalSolvedRequierdQuestions += 1;
                        }
                    }

                    // An empty iOrderRequired gives 0 == 0, so a question with no prerequisites is
                    // always eligible.
                    if (iTotalSolvedRequierdQuestions == Question.iOrderRequired.Count)
                    {
                        //Read all the independents incorrect validation's
                        var Validations = Question.Validations.Where(v => v.bCorrect == false && v.bActive == true && v.bAsynchronousValidation == bAsynchronous).OrderBy(v => v.iOrder);

                        foreach (var Validation in Validations)
                        {
                            // Timing is recorded only in debug mode. ExecTime keeps the duration
                            // of the last run in milliseconds.
                            if (bCanDebug)
                            {
                                sw.Reset();
                                sw.Start();
                            }

                            LMSO_Validate(Question, Validation);

                            if (bCanDebug)
                            {
                                sw.Stop();
                                Validation.ExecTime = sw.ElapsedMilliseconds;
                            }
                        }
                    }
                }

                // An empty Ok is sent after every full pass, so listeners can refresh even when
                // nothing changed.
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Ok, "");
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Fail,String.Format("Failed on LMSO_ValidateQuestions: {0}",ex.Message));
            }
        }

        public virtual void LMSO_Validate(LMSOQuestions Question, LMSOValidation v) { }

        public virtual void LMSO_Close(Boolean throwExceptionIfError)
        {
        }

        public virtual void HideAllDocuments() { }

        public virtual void ShowAllDocuments() { }

        /// <summary>
        /// Logs clipboard text only while InspectClipboard is set, and only when it differs from
        /// the last text saved. All errors are ignored, because clipboard access can fail while
        /// another process holds it.
        /// </summary>
        public virtual void ClipBoardChanged(object sender, EventArgs e)
        {
            try
            {
                if (InspectClipboard && System.Windows.Clipboard.ContainsText())
                {
                    var tmpClipboard = System.Windows.Clipboard.GetText();
                    if (tmpClipboard != ClipboardText)
                    {
                        ClipboardText = tmpClipboard;
                        var separador = "===================================";
                        DebugMessage("=========Clipboard Content Saved=========={0}{1}{0}{2}",
                               new Object[] { System.Environment.NewLine, tmpClipboard, separador });
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fits the Office window beside the instruction pane. The app asks for activation only on
        /// the first placement; a move or resize of the pane leaves the focus where it is.
        /// </summary>
        public virtual void LMSO_SetSizeWindows(InstructionPanePositionMode PositionMode, System.Windows.Window win, bool bActivateWindow = false) { }

        /// <summary>
        /// Cambiar el estado del inspector del Timer de los nombres de las ventanas.
        /// </summary>
        /// <param name="TimerAction"></param>
        public void LMSO_ChangeWindowsNameInspectorTimer(LMSOEnumTimerActions TimerAction, int iMilliseconds = 1)
        {
            try
            {
                //Iniciar o parar el timer
                switch (TimerAction)
                {
                    case LMSOEnumTimerActions.Start:
                        //Suscribir evento
                        WindowsOpenedTimer.Tick += new EventHandler(this.LMSO_WindowsNameInspectorTimer_Tick);
                        WindowsOpenedTimer.Interval = new TimeSpan(0, 0, 0, 0, iMilliseconds);
                        WindowsOpenedTimer.Start();
                        break;
                    case LMSOEnumTimerActions.Stop:
                        WindowsOpenedTimer.Stop();
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Failed on LMSO_ChangeWindowsNameInspectorTimer: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Cada un intervalo de tiempo revisa el nombre de la ventana que esta abierta, y lo coloca en una lista de ventanas abiertas
        /// cuando detecta una ventana de aplicacion.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void LMSO_WindowsNameInspectorTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // A re-entrancy guard. If a tick throws before the reset below, the flag stays
                // true and later ticks do nothing.
                if (!bIsWindowsOpenedTimer)
                {
                    bIsWindowsOpenedTimer = true;

                    string sNameWindow = InspectWindows.GetActiveWindowTitle().Trim();

                    // The Quick Access Toolbar dialog is matched by title prefix. Every other
                    // window needs an exact, trimmed title match. Each window is recorded at most
                    // once.
                    if( sNameWindow.StartsWith(WindowNamesList[LMSOEnumWindows.WIN_PERSONALIZE_QUICK_ACCESS_TOOLBAR]) &&
                        !WindowNamesOpenedList.Contains(LMSOEnumWindows.WIN_PERSONALIZE_QUICK_ACCESS_TOOLBAR))
                    {
                        WindowNamesOpenedList.Add(LMSOEnumWindows.WIN_PERSONALIZE_QUICK_ACCESS_TOOLBAR);
                    }
                    else
                    {
                        var WindowInfo = WindowNamesList.FirstOrDefault(WindowName => WindowName.Value.Trim() == sNameWindow);
                        // FirstOrDefault on a dictionary returns a default pair with a null Value
                        // when nothing matches. That null is how "no known window" is detected.
                        if (WindowInfo.Value != null && !WindowNamesOpenedList.Contains(WindowInfo.Key))
                        {
                            WindowNamesOpenedList.Add(WindowInfo.Key);
                        }

                        // Image insertion is checked only on ticks where the toolbar dialog was
                        // not newly detected.
                        InspectImageInsertion();
                    }

                    bIsWindowsOpenedTimer = false;
                }
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Fail, String.Format("Failed on LMSO_WindowsNameInspectorTimer_Tick: {0}", ex.Message));
            }
        }

        public virtual bool LMSO_PerformInitialActions(List<LMSOTemplates> Templates, bool openFiles)
        {
            return true;
        }

        public virtual void LMSO_PerformInitialActionsBeforeStartApp(List<LMSOTemplates> Templates) { }

        public virtual bool LMSO_OpenItem(String sFilePath)
        {
            return false;
        }

        /// <summary>
        /// Rebuilds the parameter string of every validation in every question.
        /// </summary>
        public void RefreshParametersString()
        {
            LMSO_ExamQuestions.ForEach(question =>
            {
                question.Validations.ForEach(validation =>
                {
                    validation.RefreshParameterString();
                });
            });
        }

        public void DebugMessage(String msg)
        {
            try
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Debug, msg);
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Fail, String.Format("Failed on DebugMessage1: {0}", ex.Message));
            }
        }

        public void DebugMessage(String sFormat, params object[] args)
        {
            try
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Debug, String.Format(sFormat, args));
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Fail, String.Format("Failed on DebugMessage2: {0}", ex.Message));
            }
        }

        public void DebugMessage(object ob)
        {
            try
            {
                // Prints the same value on both sides of "=". For example, 5 becomes "5=5".
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Debug, String.Format("{0}={0}", ob));
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Fail, String.Format("Failed on DebugMessage3: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Hides Word, Excel and Access when they exist. PowerPoint and Outlook are left as they
        /// are. Failures go to the debug output and are not rethrown.
        /// </summary>
        public void HideApps()
        {
            try
            {
                //OCULTA LAS APLICACIONES
                if (word != null)
                {
                    word.Visible = false;
                }
                if (excel != null)
                {
                    excel.Visible = false;
                }
                if (access != null)
                {
                    access.Visible = false;
                }
            }
            catch (Exception ex)
            {
                DebugMessage(ex.Message);
            }
        }

        /// <summary>
        /// Return the mandatory validation that the Creative must to meet.
        /// </summary>
        /// <returns>Validation message. When the string is "" the application meet the validations</returns>
        public virtual string CreativeCheckMandatoryValidation() { return String.Empty; }

        /// <summary>
        /// Return the file path that the Creative must to save as the result.
        /// </summary>
        /// <param name="sFile">Result file path</param>
        /// <returns>Description of the file</returns>
        public virtual string CreativeGetFileToValidate(ref string sFile) { return String.Empty; }

        /// <summary>
        /// Opens the file that have to be handle by the creative.
        /// </summary>
        /// <param name="sFile">File path to open</param>
        /// <returns></returns>
        public virtual string CreativeLoadFileToValidate(string sFile) { return String.Empty; }

        public virtual bool AppIsBusy() { return false; }


        /// <summary>
        /// Metodo que Publica información de HotKeys capturadas para Debugar
        /// </summary>
        /// <param name="hk"></param>
        public void InspectHotKeys_HotkeyCatched(LMSOHotKey hk)
        {
            try
            {

                //Si tiene msg para publicar--->postear
                if (hk.sDebugMessage == null)
                {
                    LMSO_ValidationPerformed_Event(LMSOValidationEstatus.HotKey, String.Format("HotKey: {0}, Keys: {1}", hk.sModifiers, String.Join(",",hk.Keys.Select(h => ((LMSOVKCode)h).ToString().Replace("VK_","")))));
                }
                else
                {
                    LMSO_ValidationPerformed_Event(LMSOValidationEstatus.HotKey, hk.sDebugMessage);
                }
            }
            catch (Exception ex)
            {
                LMSO_ValidationPerformed_Event(LMSOValidationEstatus.Fail, String.Format("InspectHotKeys_HotkeyCatched: {0}",ex.Message));
            }
        }

        public virtual void LMSO_ChangeWindowState(OfficeWindowState WindowState) {}

        public virtual void GetOpenFiles(List<ExerciseStatus.FileStatus> files) { }

        public virtual void CopyFileContent(string fileName) { }
        /// <summary>
        /// Restores a saved exercise. Windows and hotkeys are appended, not replaced, so loading
        /// twice creates duplicates. A validation is matched by both question id and order, and
        /// then by validation id and order. Entries with no match are skipped. Any exception
        /// silently aborts the rest of the restore, including the clipboard.
        /// </summary>
        public virtual void LoadExerciseStatus(ExerciseStatus.ExerciseInfo exerciseStatus)
        {
            try
            {
                WindowNamesOpenedList.AddRange(exerciseStatus.WindowNamesOpenedList);
                InspectHotKeys.HotKeys.AddRange(exerciseStatus.HotKeys);

                foreach (var validationStatus in exerciseStatus.ValidationsInfo)
                {
                    var question = LMSO_ExamQuestions.FirstOrDefault(x => x.idQuestion == validationStatus.idQuestion && x.iOrder== validationStatus.iQuestionOrder);
                    if (question != null)
                    {
                        var validation = question.Validations.FirstOrDefault(x => x.GetValidationId() == validationStatus.idValidation && x.iOrder == validationStatus.iValidationOrder);

                        if (validation != null)
                        {
                            validation.bCorrect = validationStatus.bCorrect;
                            foreach (var parameter in validationStatus.Parameters)
                            {
                                LMSOSysTools.AddParameter(validation.Parameters, parameter.Key, parameter.Value);
                            }
                        }
                    }
                }
                
                // The saved text is set before the clipboard is reloaded, so the reload is seen as
                // no change and is not logged again.
                ClipboardText = exerciseStatus.ClipboardText;
                exerciseStatus.LoadClipboard();
            }
            catch (Exception t)
            { }
        }

        public virtual void OpenFile(string filePath, bool visible, bool saved) { }

        public virtual void InspectImageInsertion() { }

        public virtual string[] GetStudentFiles() { return new string[] { }; }

        public void WaitForExitApplication()
        { }

        /// <summary>
        /// Takes the process id from the first window handle that maps to a non-zero id. Outlook is
        /// found by its top-level window title, and Access by its own hWnd. When no window exists,
        /// ProcessId keeps its previous value. Errors are ignored.
        /// </summary>
        public void SetProcessId()
        {
            try
            {
                switch (app)
                {
                    case LMSOEnumOfficeApp.WORD:
                        foreach (Word.Window win in word.Windows)
                        {
                            ProcessId = (int) LMSOfficeModalCheckerV2.GetProcessIdFromHwnd((IntPtr)win.Hwnd);
                            if (ProcessId !=0)
                            {
                                break;
                            }
                        }
                        break;
                    case LMSOEnumOfficeApp.EXCEL:
                        foreach (Excel.Window win in excel.Windows)
                        {
                            ProcessId = (int)LMSOfficeModalCheckerV2.GetProcessIdFromHwnd((IntPtr)win.Hwnd);
                            if (ProcessId != 0)
                            {
                                break;
                            }
                        }
                        break;
                    case LMSOEnumOfficeApp.POWERPOINT:
                        foreach (PowerPoint.DocumentWindow win in ppt.Windows)
                        {
                            ProcessId = (int)LMSOfficeModalCheckerV2.GetProcessIdFromHwnd((IntPtr)win.HWND);
                            if (ProcessId != 0)
                            {
                                break;
                            }
                        }
                        break;
                    case LMSOEnumOfficeApp.OUTLOOK:
                        IntPtr wndParent = InspectWindows.FindWindowByClassName(InspectWindows.sClassNameDialogs, "Microsoft Outlook");
                        if(wndParent != IntPtr.Zero)
                        {
                            ProcessId = (int)LMSOfficeModalCheckerV2.GetProcessIdFromHwnd((IntPtr)wndParent);
                        }
                        break;
                    case LMSOEnumOfficeApp.ACCESS:
                        IntPtr hWnd = (IntPtr)access.hWndAccessApp();
                        if (hWnd != IntPtr.Zero)
                        {
                            ProcessId = (int)LMSOfficeModalCheckerV2.GetProcessIdFromHwnd((IntPtr)hWnd);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
