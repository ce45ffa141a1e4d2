/*
 * Runs the exercise window's side of an Office-based exercise. It colours the window for the
 * current application, builds the matching Office automation object into SysGlobal.OficeApp, loads
 * the question list from the web service, and fills the question list box and the validation grid.
 * Saving progress runs on a background worker that collects and checks the exercise files, stops
 * and closes the Office app, encrypts, zips and uploads the progress, reports it to the web
 * service and shuts down. Creative exercises use a separate path that loads one file for
 * validation and uploads it. State is shared through fields such as Data, FilesStatus,
 * ProgressInfo, QuestionsList and PartialProgressQuestion, so GetQuestionData and CreateOfficeApp
 * must run before LoadQuestions, FillValidationsTable or the save worker read QuestionsList and
 * SysGlobal.OficeApp.
 */
#region System Namespaces
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Shapes;
#endregion


#region LMSOA Namespaces
using LMSOffice;
using LMSOffice.ExerciseStatus;
using LMSOEnums;
using LMSOfficeApp.JServicesfu;
using JSysSec;
using System.ComponentModel;
using LMSOfficeApp.Code;
using System.Windows.Interop;
using LMSOfficeApp.JServices;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.Ribbon;
using LMSOfficeApp.Properties;
using System.Runtime.InteropServices;
#endregion

namespace LMSOfficeApp
{
    /// <summary>
    /// Interaction logic for WinExercises.xaml
    /// </summary>
    public partial class WinExercises : Window
    {
        private void SetColors()
        {
            // GetAppColors yields three brushes for the current application: color for the main
            // header and outer border, button for the title strips, resource label and size grips,
            // and time for the two timer boxes.
            SolidColorBrush color, button, time;
            SysTools.GetAppColors((OfficeApplications)Data.idApplication, out color, out button, out time);
            // The window-chrome buttons are styled with the flag set to true and the action
            // buttons below with it set to false, so the two groups get different styles from the
            // same palette.
            SysTools.ApplyButtonStyles((OfficeApplications)Data.idApplication,
                new List<Button>
                {
                    btnClose,
                    btnHelp,
                    btnMinimize
                },
                true,
                "");

            SysTools.ApplyButtonStyles((OfficeApplications)Data.idApplication,
                new List<Button>
                {
                    btnSave,
                    btnPrevious,
                    btnNext,
                    btnAssess
                },
                false,
                "");

            // The header image is chosen by the numeric application id, so id 3 loads
            // Images/eb_3.png from the application's resources.
            Uri oUri = new Uri(string.Format("pack://application:,,,/Images/eb_{0}.png", Data.idApplication));
            imgeBook.Source = new BitmapImage(oUri);

            dkpMainHeader.Background = color;
            txtTimeLeft.Background = time;
            txtTimer.Background = time;
            dkpExerciseTitleAndReloadButton.Background = button;
            dkpQuestionTitle.Background = button;
            lblResources.Background = button;
            topSizeGrip.Fill = button;
            leftSizeGrip.Fill = button;
            borderMain.BorderBrush = color;
        }

        /// <summary>
        /// Closes the message window once the exercise is finishing and the Office app reports it
        /// is no longer busy. A visible dialog is therefore dismissed automatically instead of
        /// blocking the exit.
        /// </summary>
        private void TimerToCheckDialogBoxes_Tick(object sender, EventArgs e)
        {
            try
            {
                if (bFinishExercise && !SysGlobal.OficeApp.AppIsBusy() && winMsg != null && winMsg.IsVisible)
                {
                    winMsg.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown through ShowMessages rather than thrown out of the
                // tick handler.
                if (log.IsErrorEnabled)
                    log.Error(ex.Message, ex);

                ShowMessages(LMSOValidationEstatus.Error, string.Format("{0}: {1}", "TimerToCheckDialogBoxes_Tick", ex.Message));
            }
        }

        /// <summary>
        /// Hides the Office apps and loads the creative exercise file for validation, then branches
        /// on the returned string. The exact sentinel text reopens the intro window and closes the
        /// exit window. An empty result goes straight to assessment. Any other text is treated as
        /// an error message, shown to the user, and the application shuts down.
        /// </summary>
        private void AssessCreativeExercise()
        {
            SysGlobal.OficeApp.HideApps();

            string sResult = string.Empty;

            sResult = SysGlobal.OficeApp.CreativeLoadFileToValidate(Data.sCreativeExerciseFilePath);

            if (sResult == "Password Cancelled 123321")
            {
                // The window work is marshalled through the Dispatcher, so this method can be
                // called from a thread other than the UI thread.
                this.Dispatcher.Invoke(delegate
                {
                    winIntro.Show();
                });

                this.Dispatcher.Invoke(delegate
                {
                    if (WinExit != null)
                        WinExit.Close();
                });
            }
            else
            {
                // An empty result means the file loaded. The assess button's click handler is then
                // invoked directly with null event arguments.
                if (string.IsNullOrEmpty(sResult))
                    btnAssess_Click(btnAssess, null);
                else
                {
                    SysTools.WinWaitHide();
                    SysTools.ShowMesg(MessageTypes.Error, sResult);
                    Application.Current.Shutdown();
                }
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread. It gathers the file status, captures the exercise
        /// progress, closes the Office app, and packs the copied files and encrypted status into a
        /// zip. It then uploads the zip, registers it with SavePartialProgress and shuts the
        /// application down. Any exception thrown here reaches RunWorkerCompleted as e.Error, which
        /// offers a retry.
        /// </summary>
        private void SaveProgressWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cultures are set up on this worker thread from the activation language before any
            // message or resource text is produced here.
            SysTools.InitializeCultures(Data.idLanguageActivation);

            // ReportProgress only works if the worker was created with WorkerReportsProgress
            // enabled; otherwise this call throws.
            SaveProgressWorker.ReportProgress(0);

            // FilesStatus is only computed when it is still null. A retry started from
            // RunWorkerCompleted therefore reuses the list from the first attempt. If
            // ValidateToSaveProgress returns null, the whole save is skipped and the worker
            // completes without error.
            if (FilesStatus == null)
            {
                FilesStatus = ValidateToSaveProgress();
            }

            if (FilesStatus != null)
            {
                if (SysGlobal.OficeApp != null)
                {
                    // Questions are validated before ExerciseInfo is built, so the
                    // completed-question set passed to SetMainProperties reflects this validation
                    // pass.
                    SysGlobal.OficeApp.LMSO_ValidateQuestions(false);

                    ProgressInfo = new ExerciseInfo();
                    ProgressInfo.SetMainProperties((OfficeApplications)Data.idApplication, SysGlobal.OficeApp,
                                                   GetCompletedQuestions());

                    // The validation and window-name timers are stopped, and for Excel the app
                    // retriever as well, before the Office app is closed, so none of them act on
                    // an application that is going away.
                    SysGlobal.OficeApp.LMSO_ChangeValidationsTimer(LMSOEnumTimerActions.Stop);
                    SysGlobal.OficeApp.LMSO_ChangeWindowsNameInspectorTimer(LMSOEnumTimerActions.Stop);

                    if (SysGlobal.OficeApp is LMSOExcel)
                    {
                        ((LMSOExcel) SysGlobal.OficeApp).StopExcelAppRetriever();
                    }

                    // SaveBeforeExit is set before CloseOfficeApp so that the close runs with it
                    // already set to true.
                    SysGlobal.OficeApp.SaveBeforeExit = true;
                    SysTools.CloseOfficeApp(true);
                }

                WSQuestion question = null;
                // The lock checks and the read of lbQuestions.SelectedItem run on the UI thread
                // because the list box is a UI control. An exception thrown inside Invoke surfaces
                // in this worker and cancels the save with the ExercisesProcessCanceled message.
                this.Dispatcher.Invoke(delegate 
                { 
                    foreach (FileStatus currentFileStatus in FilesStatus)
                    {
                        if (!SysTools.ContinueIsFileLockedV2(currentFileStatus.sFilePath))
                        {
                            throw new Exception(Selravel.ExercisesProcessCanceled);
                        }
                    }

                    question = (WSQuestion)lbQuestions.SelectedItem;
                });

                // MD5 values are recorded on the current file statuses before the files are copied
                // to a temporary directory. The copy compares them with InitialFilesStatus
                // relative to the exercise start time in UTC.
                FileStatus.SetMD5(FilesStatus);
                DirectoryInfo oNewTemporalDir = FileStatus.CopyFilesToTempDirectory(Data.sWorkingDirectory,
                                                                                    InitialFilesStatus, FilesStatus, SysGlobal.OficeApp.dUTCExerciseStart);
                ProgressInfo.FilesInfo = FilesStatus;

                if (question != null)
                {
                    // The selected question's iOrder is stored so that a later load of this
                    // progress can reselect the same question.
                    ProgressInfo.CurrentQuestion = (int)question.iOrder;
                }

                // The progress status string is encrypted and packed with the copied files into
                // one zip, whose path is kept in ProgressFilePath.
                string sEncryptedInfo = SysEncryption.Encrypt(ProgressInfo.GetStatus());
                ProgressFilePath = FileStatus.CreatePartialProgressFilesZip(oNewTemporalDir, sEncryptedInfo);

                // The local zip is deleted only after the upload call returns without throwing.
                UploadPartialProgressFile(ProgressFilePath);
                File.Delete(ProgressFilePath);

                var oServices = SysTools.GetWebService(Data.sURLCoursePage, Data.sURLWService,
                                                       Data.bUseLocalWebService);
                WSPartialProgress oPartialProgress = new WSPartialProgress();

                // The exercise timer is stopped before the remaining time is read, so the value
                // sent is fixed at this point.
                if (Timer.IsEnabled)
                {
                    ChangeTimerStatus(LMSOEnumTimerActions.Stop);
                }

                // A null tTime is sent as zero seconds. Otherwise TotalSeconds is truncated by the
                // int cast, so 90.7 seconds becomes 90.
                TimeSpan oTime = tTime == null ? new TimeSpan() : tTime.Value;

                oPartialProgress.idActivation = Data.idActivation;
                oPartialProgress.idExam = Data.idExam;
                oPartialProgress.iSeconds = (int)oTime.TotalSeconds;
                // Only the bare file name is sent, the same name UploadPartialProgressFile used
                // for the upload, so the service can match the record to the uploaded zip.
                oPartialProgress.sURLFile = System.IO.Path.GetFileName(ProgressFilePath);
                oPartialProgress.idLanguage = Data.idLanguageActivation;

                // With ReturnToSelravel set, the result is opened as a web page after the save.
                string sResult = oServices.SavePartialProgress(Data.s, oPartialProgress, ReturnToSelravel);

                if (ReturnToSelravel)
                {
                    SysTools.OpenWebPage(Data, sResult, true);
                }

                // Shutdown, closing the exit window and closing the form are queued together on
                // the UI thread as the last step of a successful save.
                this.Dispatcher.Invoke(delegate
                                           {
                                               Application.Current.Shutdown();

                                               if (WinExit != null)
                                                   WinExit.Close();

                                               CloseForm();
                                           });
            }
        }

        /// <summary>
        /// Handles the end of the save worker on the UI thread. On success it re-enables the exit
        /// window. On failure it asks a yes/no question that includes the error text. Yes restarts
        /// the worker and brings the exit window forward, while No re-enables the exit window so
        /// the user can choose again.
        /// </summary>
        private void SaveProgressWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    if (WinExit != null)
                        WinExit.Enable();
                }
                else
                {
                    if (SysTools.ShowMesg(MessageTypes.Question,
                                          Selravel.ExercisesUploadingError + Environment.NewLine + Environment.NewLine +
                                          e.Error.Message) == MessageBoxResult.Yes)
                    {
                        // The worker is no longer busy when this handler runs, so RunWorkerAsync
                        // can be started again from here. FilesStatus keeps its value from the
                        // failed attempt.
                        SaveProgressWorker.RunWorkerAsync();

                        if (WinExit != null)
                            WinExit.Activate();
                    }
                    else
                    {
                        if (WinExit != null)
                            WinExit.Enable();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors raised while handling the result are logged and shown through the
                // Dispatcher.
                this.Dispatcher.Invoke(delegate
                {
                    if (log.IsErrorEnabled)
                        log.Error(ex.Message, ex);

                    SysTools.ShowMesg(MessageTypes.Error, ex.Message);
                });
            }
        }

        /// <summary>
        /// Shows a wait window on the UI thread, then uploads the creative exercise file through
        /// the upload service. The server-side name is built from the activation id, exam id and
        /// original extension, so activation 15, exam 7 and a file ending in .docx gives 15_7.docx.
        /// </summary>
        private void UploadCreateFile()
        {
            this.Dispatcher.Invoke(delegate
            {
                WinWait oWinWait = new WinWait();
                oWinWait.Data = Data;
                oWinWait.lblMesg.Content = Selravel.ExcercisesUploadFile;
                oWinWait.Show();
                oWinWait.Activate();
            });

            // The upload service is created after the wait window is shown, so the message is
            // visible while the connection is set up and the file is sent.
            var oServices = SysTools.GetUploadService(Data.sURLCoursePage, Data.sURLWService,
                                                      Data.bUseLocalWebService);

            using (FileStream oStream = new FileStream(Data.sCreativeExerciseFilePath, FileMode.Open, FileAccess.Read))
            {
                oServices.Upload(string.Format("{0}_{1}{2}", Data.idActivation, Data.idExam,
                                                System.IO.Path.GetExtension(Data.sCreativeExerciseFilePath)),
                                                Data.idActivation, Data.s, oStream);
            }

            SysTools.CloseUploadService(oServices);
        }

        /// <summary>
        /// Streams the zip at filePath to the upload service under its bare file name.
        /// SaveProgressWorker_DoWork later sends that same name in WSPartialProgress.sURLFile.
        /// </summary>
        private void UploadPartialProgressFile(string filePath)
        {
            var oServices = SysTools.GetUploadService(Data.sURLCoursePage, Data.sURLWService,
                                                      Data.bUseLocalWebService);

            using (FileStream oStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                oServices.UploadPartialProgress(System.IO.Path.GetFileName(filePath), Data.idActivation, Data.s, oStream);
            }

            SysTools.CloseUploadService(oServices);
        }

        /// <summary>
        /// Builds the Office wrapper that matches Data.idApplication and stores it in
        /// SysGlobal.OficeApp. ValidationPerformed is passed as each wrapper's validation callback.
        /// Only Outlook receives the creative exercise file path; the other wrappers get null
        /// there.
        /// </summary>
        private void CreateOfficeApp(LMSOEnums.OfficeVersionsApplication Course, string sOfficeVersion,
                                     string sInstalledOfficeVersion, List<LMSOQuestions> LMSO_ExamQuestions, LMSOFilePaths Paths,
                                     List<LMSOTemplates> Templates, List<string> AuxTemplates, List<string> AuxResources)
        {
            switch ((OfficeApplications)Data.idApplication)
            {
                case OfficeApplications.Word:
                    SysGlobal.OficeApp = new LMSOWord(Course, sOfficeVersion, sInstalledOfficeVersion, Data.action,
                                                      LMSO_ExamQuestions,
                                                      LMSOEnumOfficeApp.Word,
                                                      (LMSOEnumLanguages) Data.idLanguageActivation, Paths, Templates,
                                                      new LMSOOfficeApp.ValidationEvenHandler(ValidationPerformed), null,
                                                      AuxTemplates, AuxResources);

                    // The Word user name and initials each follow the same round trip. A value
                    // reported by Office is saved to the user settings. When Office reports none,
                    // the saved value is pushed back into Word, so an empty name is replaced by
                    // the one stored from an earlier run.
                    string sUserName = SysGlobal.OficeApp.sOfficeUserName;
                    string sUserInitials = SysGlobal.OficeApp.sOfficeInitials;


                    if (!string.IsNullOrEmpty(sUserName))
                    {
                        Properties.Settings.Default.WordUserName = sUserName;
                        Properties.Settings.Default.Save();
                    }
                    else if (!string.IsNullOrEmpty(Properties.Settings.Default.WordUserName))
                    {
                        ((LMSOWord)SysGlobal.OficeApp).SetWordUserName(Properties.Settings.Default.WordUserName);
                    }

                    if (!string.IsNullOrEmpty(sUserInitials))
                    {
                        Properties.Settings.Default.WordUserInitials = sUserInitials;
                        Properties.Settings.Default.Save();
                    }
                    else if (!string.IsNullOrEmpty(Properties.Settings.Default.WordUserInitials))
                    {
                        ((LMSOWord)SysGlobal.OficeApp).SetWordInitials(Properties.Settings.Default.WordUserInitials);
                    }

                    break;
                case OfficeApplications.Excel:
                    // The Excel registry backup is read before the Excel wrapper is constructed
                    // and is attached to it afterwards as sFormatsRegistryOriginal.
                    string backup = BackupRegistry(LMSO_ExamQuestions);
                    SysGlobal.OficeApp = new LMSOExcel(Course, sOfficeVersion, sInstalledOfficeVersion, Data.action,
                                                       LMSO_ExamQuestions,
                                                       LMSOEnumOfficeApp.Excel,
                                                       (LMSOEnumLanguages) Data.idLanguageActivation, Paths, Templates,
                                                       new LMSOOfficeApp.ValidationEvenHandler(ValidationPerformed), null, AuxTemplates, AuxResources);
                    ((LMSOExcel) SysGlobal.OficeApp).sFormatsRegistryOriginal = backup;
                    break;
                case OfficeApplications.PowerPoint:
                    SysGlobal.OficeApp = new LMSOPowerPoint(Course, sOfficeVersion, sInstalledOfficeVersion, Data.action,
                                                            LMSO_ExamQuestions,
                                                            LMSOEnumOfficeApp.PowerPoint,
                                                            (LMSOEnumLanguages) Data.idLanguageActivation, Paths, Templates,
                                                            new LMSOOfficeApp.ValidationEvenHandler(ValidationPerformed), null, AuxTemplates, AuxResources);
                    break;
                case OfficeApplications.Access:
                    SysGlobal.OficeApp = new LMSOAccess(Course, sOfficeVersion, sInstalledOfficeVersion, Data.action,
                                                        LMSO_ExamQuestions,
                                                        LMSOEnumOfficeApp.Access,
                                                        (LMSOEnumLanguages) Data.idLanguageActivation, Paths, Templates,
                                                        new LMSOOfficeApp.ValidationEvenHandler(ValidationPerformed), null, AuxTemplates, AuxResources);
                    break;
                case OfficeApplications.Outlook:
                    SysGlobal.OficeApp = new LMSOOutlook(Course, sOfficeVersion, sInstalledOfficeVersion, Data.action,
                                                         LMSO_ExamQuestions,
                                                         LMSOEnumOfficeApp.Outlook,
                                                         (LMSOEnumLanguages) Data.idLanguageActivation, 
                                                         Paths, Templates,
                                                         new LMSOOfficeApp.ValidationEvenHandler(ValidationPerformed),
                                                         Data.sCreativeExerciseFilePath, AuxTemplates, AuxResources);

                    ((LMSOOutlook)SysGlobal.OficeApp).BackupRegistry = BackupRegistry(LMSO_ExamQuestions);
                    // The Outlook default profile name uses the same round trip as the Word user
                    // name: a reported name is saved to settings, and a missing one is restored
                    // from settings.
                    string sDefaultProfileName = ((LMSOOutlook)SysGlobal.OficeApp).sDefaultProfileName;

                    ((LMSOOutlook)SysGlobal.OficeApp).BackupReg = BackupReg(LMSO_ExamQuestions);

                    if (!string.IsNullOrEmpty(sDefaultProfileName))
                    {
                        Properties.Settings.Default.OutlookDefaultProfile = sDefaultProfileName; 
                        Properties.Settings.Default.Save();
                    }
                    else if (!string.IsNullOrEmpty(Properties.Settings.Default.OutlookDefaultProfile))
                    {
                        ((LMSOOutlook) SysGlobal.OficeApp).sDefaultProfileName =
                            Properties.Settings.Default.OutlookDefaultProfile;
                    }
                    break;
            }

            // These common fields are set on whichever wrapper the switch created. An application
            // id outside the five cases leaves SysGlobal.OficeApp as it was before this call.
            SysGlobal.OficeApp.idExam = Data.idExam;
            SysGlobal.OficeApp.idActivation = Data.idActivation;
            SysGlobal.OficeApp.bCanDebug = Data.bCanDebug;
            SysGlobal.OficeApp.ExamAdditionalInfo = Data.ExamAdditionalInfo;
        }

        /// <summary>
        /// Reads registry values that the exam's validations depend on and returns them as
        /// name=value pairs. The Excel currency check reads iNegCurr from HKCU Control
        /// Panel\International. The Outlook reminder check reads two values from the Outlook
        /// Preferences key of the installed Office version under the user's HKEY_USERS key. With no
        /// matching validation the result is an empty string.
        /// </summary>
        private string BackupRegistry(List<LMSOQuestions> LMSO_ExamQuestions)
        {
            List<LMSOValidation> oValidations =
                    LMSO_ExamQuestions.SelectMany(Question => Question.Validations).ToList();
            string result = "";
            // The questions' validations are flattened into one list first, so a matching
            // validation in any question triggers the read.
            if (oValidations.Where(x=>x.ExcelValidation == LMSOExcelVal.BookOpenFunctionalityGeneralCurrency).Count() > 0)
            {
                var funcurrency = SysTools.GetValueFromRegistry(
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Control Panel\International"), @"iNegCurr");
                result = String.Format("iNegCurr={0}", funcurrency);
            }
            if (oValidations.Where(x => x.OutlookValidation == LMSOOutlookVal.AdvancedOptionsSchedulingEmailReminders).Count() > 0)
            {
                var regUserKey = LMSOOutlook.GetRegistryUserKey();
                var sOfficeVersion = LMSOSysTools.GetInstalledOfficeVersion();
                var newMailDesktopAlert = SysTools.GetValueFromRegistry(
                    Microsoft.Win32.Registry.Users.OpenSubKey(regUserKey + String.Format(@"\Software\Microsoft\Office\{0}\Outlook\Preferences", sOfficeVersion)), @"NewmailDesktopAlerts");
                var playSound = SysTools.GetValueFromRegistry(
                    Microsoft.Win32.Registry.Users.OpenSubKey(regUserKey + String.Format(@"\Software\Microsoft\Office\{0}\Outlook\Preferences", sOfficeVersion)), @"PlaySound");
                // This assignment replaces any Excel value set above, so when both validations are
                // present only the Outlook pair is returned, shaped like
                // NewmailDesktopAlerts=x|PlaySound=y.
                result = String.Format("NewmailDesktopAlerts={0}|PlaySound={1}", newMailDesktopAlert, playSound);
            }            
            return result;
        }
        /// <summary>
        /// Returns three Outlook calendar values from the Options\Calendar key of the installed
        /// Office version, or an empty string when no work-week validation is in the exam.
        /// </summary>
        private string BackupReg(List<LMSOQuestions> LMSO_ExamQuestions)
        {
            List<LMSOValidation> oValidations =
                    LMSO_ExamQuestions.SelectMany(Question => Question.Validations).ToList();
            string result = "";

            if (oValidations.Where(x => x.OutlookValidation == LMSOOutlookVal.AdvancedOptionsOtherCalendarWorkWeek).Count() > 0)
            {
                var regUserKey = LMSOOutlook.GetRegistryUserKey();
                var sOfficeVersion = LMSOSysTools.GetInstalledOfficeVersion();
                var calDefEnd = SysTools.GetValueFromRegistry(
                    Microsoft.Win32.Registry.Users.OpenSubKey(regUserKey + String.Format(@"\Software\Microsoft\Office\{0}\Outlook\Options\Calendar", sOfficeVersion)), @"CalDefEnd");
                var calDefStart = SysTools.GetValueFromRegistry(
                    Microsoft.Win32.Registry.Users.OpenSubKey(regUserKey + String.Format(@"\Software\Microsoft\Office\{0}\Outlook\Options\Calendar", sOfficeVersion)), @"CalDefStart");
                var remindDefault = SysTools.GetValueFromRegistry(
                    Microsoft.Win32.Registry.Users.OpenSubKey(regUserKey + String.Format(@"\Software\Microsoft\Office\{0}\Outlook\Options\Calendar", sOfficeVersion)), @"RemindDefault");
                // The values are written in the order start, end, reminder, which differs from the
                // order in which they were read.
                result = String.Format("CalDefStart={0}|CalDefEnd={1}|RemindDefault={2}", calDefStart, calDefEnd, remindDefault);
            }
            return result;
        }
        /// <summary>
        /// Uses one web-service connection for two calls: one gets the question data and one fills
        /// partialProgress, which is passed by ref and replaced by the service's result. The
        /// connection is closed after both calls. As a side effect, QuestionsList is set from the
        /// returned questions, and LoadQuestions and FillValidationsTable read it.
        /// </summary>
        private WSQuestionsData GetQuestionData(string sOfficeVersion, string sInstalledOfficeVersion,
                                                ref WSPartialProgress partialProgress)
        {
            var oServices = SysTools.GetWebService(Data.sURLCoursePage, Data.sURLWService,
                                                   Data.bUseLocalWebService);
            WSQuestionsData oData = oServices.GetQuestionsInfo(Data.s, Data.idExam, 2,
                        Data.idActivation, Data.idLanguageActivation, sOfficeVersion, sInstalledOfficeVersion);
            partialProgress  = oServices.GetParcialProgress(Data.s, partialProgress);
            SysTools.CloseWebService(oServices);
            QuestionsList = oData.Questions.ToList();
            return oData;
        }

        /// <summary>
        /// Binds QuestionsList to the question list box and picks the selected question. Unless
        /// completion states were already loaded from saved progress, each question's bCompleted is
        /// copied from the Office app's question with the same idQuestion and iOrder. Questions
        /// with no match keep their current value.
        /// </summary>
        private void LoadQuestions()
        {
            if (!LoadProgressCompletedQuestions)
            {
                foreach (WSQuestion QuestionNames in QuestionsList)
                {
                    LMSOQuestions LMSOQuestion =
                        SysGlobal.OficeApp.LMSO_ExamQuestions.FirstOrDefault(
                            dataaux => dataaux.idQuestion == QuestionNames.idQuestion && dataaux.iOrder == QuestionNames.iOrder);

                    if (LMSOQuestion != null)
                        QuestionNames.bCompleted = LMSOQuestion.bCorrect;
                }
            }

            lbQuestions.ItemsSource = QuestionsList;

            // With no saved question the first item is selected, if any. A saved question is
            // selected once and then cleared, so later reloads fall back to the first item.
            if (PartialProgressQuestion == null)
            {
                if (lbQuestions.Items.Count > 0)
                {
                    lbQuestions.SelectedIndex = 0;
                }
            }
            else
            {
                lbQuestions.SelectedItem = PartialProgressQuestion;
                PartialProgressQuestion = null;
            }
        }

        /// <summary>
        /// Builds the debug grid of validations in the message window. Each question and validation
        /// pair from the Office app is joined to QuestionsList by idQuestion. Pairs are then kept
        /// only where the question orders also match, so a question id that appears at two orders
        /// is not paired with the wrong entry. Rows are sorted by question order, then by
        /// validation order.
        /// </summary>
        private void FillValidationsTable()
        {
            try
            {
                var Join =
                    SysGlobal.OficeApp.LMSO_ExamQuestions.SelectMany(Questions => Questions.Validations,
                                                                     (Questions, Validations) =>
                                                                     new {Questions, Validations}).Join(
                                                                         QuestionsList,
                                                                         a => a.Questions.idQuestion,
                                                                         QuestionNames => QuestionNames.idQuestion,
                                                                         (a, QuestionNames) => new {a, QuestionNames});
                OfficeApplications cApp = (OfficeApplications)Data.idApplication;
                
                var with1 = Join.Where(a=>a.QuestionNames.iOrder == a.a.Questions.iOrder).OrderBy(a => a.a.Questions.iOrder).ThenBy(a => a.a.Validations.iOrder).Select(
                    a => new
                    {
                        a.a.Validations.bDBAsynchronousValidation,
                        a.QuestionNames.idQuestion,
                        Cancel = a.a.Questions.bInMaintenance ? true : a.a.Questions.bCorrect,
                        QuestionText = a.QuestionNames.sQuestion,
                        a.a.Validations.bCorrect ,
                        Validation = cApp == OfficeApplications.Word ? a.a.Validations.WordValidation.ToString() :
                                     cApp == OfficeApplications.Excel ? a.a.Validations.ExcelValidation.ToString() :
                                     cApp == OfficeApplications.PowerPoint ? a.a.Validations.PowerPointValidation.ToString() :
                                     cApp == OfficeApplications.Access ? a.a.Validations.AccessValidation.ToString() : a.a.Validations.OutlookValidation.ToString(),
                        Parameters = a.a.Validations.sParameters,
                        Reg = a.a.Validations.sRequiredValidations,
                        Func = a.a.Validations.bAsynchronousValidation && a.a.Validations.bReviewing && !a.a.Validations.bCorrect,
                        a.a.Validations.ExecTime
                    });

                winMessage.gridValidations.ItemsSource = with1.ToList();
            }
            catch (Exception ex)
            {
                // A failure while building the rows is logged and shown as an error message
                // instead of leaving this method.
                if (log.IsErrorEnabled)
                    log.Error(ex.Message, ex);

                SysTools.ShowMesg(MessageTypes.Error,
                                  string.Format("Failed on FillValidationsTable: {0}", ex.Message));
            }
        }
    }
}
