/*
 * This partial class covers the checking and countdown side of the exercise window. Before
 * progress is saved, it pauses the Office app's validation and window-name timers, inspects open
 * and workspace files, and restarts the timers afterwards. It runs background workers that save
 * progress and assess answers. It turns web-service question data into LMSOQuestions, each holding
 * validations with parameter dictionaries, and fills the placeholders in the question HTML, such
 * as "[Name]", with fixed values or random choices. A one-second timer counts elapsed time and,
 * for timed exams, counts the limit down and starts a final assessment at zero. State is shared
 * through Data, SysGlobal.OficeApp and flags such as TimeFinished, SavingJSONProgress and
 * bLoadExerciseResults.
 */
using LMSOfficeApp.Code;
using LMSOfficeApp.JServices;
using HtmlAgilityPack;
using LMSOfficeApp.Properties;
using log4net;
using LMSOEnums;
using LMSOffice;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace LMSOfficeApp
{
    /// <summary>
    /// Lógica de interacción para WinExercises.xaml
    /// </summary>
    public partial class WinExercises : Window
    {
        /// <summary>
        /// Returns the collected file statuses when nothing needs attention. It returns null when a
        /// message about unsaved or leftover files was shown. If an exception occurs, the list is
        /// returned as it stood at that point, so callers can get a partial list.
        /// </summary>
        private List<LMSOffice.ExerciseStatus.FileStatus> ValidateToSaveProgress()
        {
            string sFileNames;
            string sOutFileNames;
            // Both inspection timers are paused while the files are examined and are restarted in
            // the finally block, even on error.
            SysGlobal.OficeApp.LMSO_ChangeValidationsTimer(LMSOEnumTimerActions.Stop, 500);
            SysGlobal.OficeApp.LMSO_ChangeWindowsNameInspectorTimer(LMSOEnumTimerActions.Stop, 1);
            List<LMSOffice.ExerciseStatus.FileStatus> lists = new List<LMSOffice.ExerciseStatus.FileStatus>();
            try
            {
                // Open documents are gathered first, and workspace files are then added to the
                // same list, so both queries below see both sources.
                SysGlobal.OficeApp.GetOpenFiles(lists);
                LMSOffice.ExerciseStatus.FileStatus.GetWorkspaceFiles(SysGlobal.OficeApp, lists);
                // Collects base names, without extension, of two kinds of file: files open in a
                // visible window with unsaved changes, and files marked saved that no longer exist
                // on disk. The names are joined one per line for the message.
                sFileNames = string.Join(Environment.NewLine, (
                    from x in lists
                    where (x.isOpen && !x.Saved && x.VisibleWindow) || (!x.FileExists && x.Saved)
                    select Path.GetFileNameWithoutExtension(x.FileName)).ToArray());
                // Collects full file names of entries in the LocalUserDrive directory that still
                // exist on disk, also joined one per line.
                sOutFileNames = string.Join(Environment.NewLine, (
                    from x in lists
                    where x.Directory == LMSOEnums.DirectoryBase.LocalUserDrive && File.Exists(x.sFilePath)
                    select x.FileName).ToArray());
                if (!string.IsNullOrWhiteSpace(sFileNames) || !string.IsNullOrWhiteSpace(sOutFileNames))
                {
                    // Setting lists to null is what tells the caller not to proceed.
                    // Dispatcher.Invoke is synchronous, so the message is shown before this method
                    // goes on.
                    lists = null;
                    Dispatcher.Invoke(new Action(() => ShowMessageToSaveFilesProgress(sFileNames, sOutFileNames)), DispatcherPriority.ContextIdle);
                }
                // The whole folder holding ProgressFilePath is deleted recursively. This happens
                // whether or not the message above was shown.
                if (!string.IsNullOrWhiteSpace(ProgressFilePath))
                {
                    string sDirectoryTmpProgress = Path.GetDirectoryName(ProgressFilePath);
                    if (Directory.Exists(sDirectoryTmpProgress))
                    {
                        Directory.Delete(sDirectoryTmpProgress, true);
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors are only logged here; the finally block still restarts the timers.
                Exception ex = exception;
                if (WinExercises.log.IsErrorEnabled)
                {
                    WinExercises.log.Error(ex.Message, ex);
                }
            }
            finally
            {
                // Besides restarting the two paused timers, this also starts the hot-key
                // inspection timer.
                SysGlobal.OficeApp.LMSO_ChangeValidationsTimer(LMSOEnumTimerActions.Start, 500);
                SysGlobal.OficeApp.LMSO_ChangeWindowsNameInspectorTimer(LMSOEnumTimerActions.Start, 1);
                SysGlobal.OficeApp.InspectHotKeys.ChangeTimerStatus(LMSOEnumTimerActions.Start);
            }
            return lists;
        }

        /// <summary>
        /// The worker is created and wired only on the first call, so later calls reuse it without
        /// adding its handlers again. The flag is stored in ReturnToSelravel before the run starts
        /// so the worker's handlers can read it. If the worker is already busy, RunWorkerAsync
        /// throws; the catch logs that error and shows it.
        /// </summary>
        private void SaveProgress(bool createAccessCode)
        {
            try
            {
                if (SaveProgressWorker == null)
                {
                    SaveProgressWorker = new BackgroundWorker()
                    {
                        WorkerReportsProgress = true
                    };
                    SaveProgressWorker.DoWork += new DoWorkEventHandler(SaveProgressWorker_DoWork);
                    SaveProgressWorker.ProgressChanged += new ProgressChangedEventHandler(SaveProgressWorker_ProgressChanged);
                    SaveProgressWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SaveProgressWorker_RunWorkerCompleted);
                }
                ReturnToSelravel = createAccessCode;
                SaveProgressWorker.RunWorkerAsync();
            }
            catch (Exception exception)
            {
                Exception ex = exception;
                if (WinExercises.log.IsErrorEnabled)
                {
                    WinExercises.log.Error(ex.Message, ex);
                }
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        /// <summary>
        /// Progress reports raised by the save worker are received here and ignored.
        /// </summary>
        private void SaveProgressWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Decides whether and how to start the assessment worker, which receives its options in
        /// one anonymous object. When the exam has a limit, the remaining time is rounded to whole
        /// seconds, for example 89.6 s becomes 90; without a limit the value is 0.
        /// </summary>
        private void Assess(bool bCheckIfOfficeAppIsBusy)
        {
            try
            {
                bool bSendProgress = true;
                int iSecondsTimeLeft = Data.tLimitTime.HasValue ? (int)Math.Round(Data.tLimitTime.Value.TotalSeconds, 0) : 0;
                // The submit prompt appears only for debuggable exams while time remains or there
                // is no limit. When the time has run out, the limit rounds to 0, so results are
                // always submitted without asking.
                if (!Data.tLimitTime.HasValue || iSecondsTimeLeft > 0)
                {
                    if (Data.bCanDebug)
                    {
                        bSendProgress = SysTools.ShowMesg(MessageTypes.Confirmation, Properties.Selravel.ExercisesQuestSubmitResults) == MessageBoxResult.Yes;
                    }
                }
                // In a MOS competition, before time has run out, the user must confirm. Declining
                // only re-enables the exit window and starts nothing. Because of short-circuit
                // evaluation the prompt is skipped in every other case.
                if (Data.ExamAdditionalInfo != null && Data.ExamAdditionalInfo.bMOSCompetition && !TimeFinished && SysTools.ShowMesg(MessageTypes.Confirmation, Properties.Selravel.ExercisesConfirmSaved) != MessageBoxResult.Yes)
                {
                    if (WinExit != null)
                    {
                        WinExit.Enable();
                    }
                }
                else if (!AssessWorker.IsBusy)
                {
                    // The anonymous object carries the busy-check flag, the seconds left, whether
                    // to submit, and the current state of the assess button.
                    AssessWorker.RunWorkerAsync(new { CheckIfOfficeAppIsBusy = bCheckIfOfficeAppIsBusy, LeftTime = iSecondsTimeLeft, SubmitResults = bSendProgress, IsButtonAssessEnable = btnAssess.IsEnabled });
                }
                else if (!TimeFinished)
                {
                    // When the worker is already running, the user is told only if the time has
                    // not run out; a time-out call while it is busy does nothing.
                    SysTools.ShowMesg(MessageTypes.Info, Properties.Selravel.ExercisesValidationIsRunning);
                }
            }
            catch (Exception exception)
            {
                Exception ex = exception;
                // After a failure the assess button and the exit window are enabled again, so the
                // user can retry or leave.
                btnAssess.IsEnabled = true;
                if (WinExercises.log.IsErrorEnabled)
                {
                    WinExercises.log.Error(ex.Message, ex);
                }
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
                if (WinExit != null)
                {
                    WinExit.Enable();
                }
            }
        }

        /// <summary>
        /// Closes every open WinExamResults window; other windows are left alone.
        /// </summary>
        private void FindAndCloseResultsWindow()
        {
            foreach (Window win in Application.Current.Windows)
            {
                if (!(win is WinExamResults))
                {
                    continue;
                }
                win.Close();
            }
        }

        /// <summary>
        /// Builds one LMSOQuestions per entry in QuestionsList, in that list's order. Each
        /// validation of a question becomes one LMSOValidation per distinct parameter-set order.
        /// Placeholders are filled in the question's sQuestionDetail as a side effect. On error,
        /// the failure is reported and the questions built so far are returned.
        /// </summary>
        private List<LMSOffice.LMSOQuestions> LoadValidations(WSQuestionsData wsQuestionsData)
        {
            List<LMSOffice.LMSOQuestions> LMSOQuestionsList = new List<LMSOffice.LMSOQuestions>();
            try
            {
                WSValidation[] Validations = wsQuestionsData.Validations;
                WSRequiredQuestion[] RequiredQuestions = wsQuestionsData.RequiredQuestions;
                WSValidationParam[] ValidationsParams = wsQuestionsData.ValidationsParams;
                WSExamResults[] ExamResults = wsQuestionsData.ExamResults;
                long idQuestion = 0L;
                short iQuestionOrder = 0;
                bool bSameQuestion = false;
                bool bCorrect = false;
                List<LMSOffice.LMSOValidation> list = null;
                List<byte?> listOrders = null;
                // A ValidateAll.txt file next to the running assembly turns on maintenance mode.
                // The user is told once, and no question is flagged as in maintenance.
                bool bItIsInMaintenance = (new FileInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ValidateAll.txt"))).Exists;
                if (bItIsInMaintenance)
                {
                    MessageBox.Show("File ValidateAll.txt found!", "Selravel", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                foreach (WSQuestion Question in QuestionsList)
                {
                    bSameQuestion = false;
                    idQuestion = Question.idQuestion;
                    iQuestionOrder = Question.iOrder;
                    list = new List<LMSOffice.LMSOValidation>();
                    bCorrect = false;
                    // A result matches only when both idQuestion and iOrder match. For a different
                    // idQuestion the left side is null, and null never equals the question's
                    // order. The stored bCorrect is used only when bLoadExerciseResults is set.
                    WSExamResults resultado = (
                        from resultaux in ExamResults
                        where (resultaux.idQuestion == idQuestion ? (int?)resultaux.iOrder : null) == (int?)iQuestionOrder
                        select resultaux).FirstOrDefault<WSExamResults>();
                    if (resultado != null)
                    {
                        bCorrect = resultado.bCorrect;
                    }
                    // Enumerates the validations belonging to this question; the finally block
                    // disposes the enumerator as a foreach would.
                    IEnumerator<WSValidation> enumerator = (
                        from validation in Validations
                        where validation.idQuestion == idQuestion
                        select validation).GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            WSValidation Validation = enumerator.Current;
                            // Lists the distinct iOrderValidation values among this validation's
                            // parameters, in order of first appearance. For example, rows with
                            // orders 1, 1, 2 give [1, 2], which produces two LMSOValidation
                            // objects.
                            listOrders = (
                                from DataAux1 in (
                                    from ValidationSets in ValidationsParams
                                    where ValidationSets.idQuestion == idQuestion && ValidationSets.idValidation == Validation.idValidation && ValidationSets.iOrderQuestion == iQuestionOrder
                                    select ValidationSets).GroupBy<WSValidationParam, byte>(ValidationSets => ValidationSets.iOrderValidation)
                                select (byte?)DataAux1.Key into key
                                where key.HasValue
                                select key).ToList<byte?>();
                            // A validation without parameter rows still gets one instance with
                            // order 1. Its parameter dictionary is empty because no rows match.
                            if (listOrders.Count == 0)
                            {
                                listOrders.Add(new byte?(1));
                            }
                            using (List<byte?>.Enumerator enumerator1 = listOrders.GetEnumerator())
                            {
                                while (enumerator1.MoveNext())
                                {
                                    byte? iOrder = enumerator1.Current;
                                    List<WSValidationParam> ValidationsParamsAux = (
                                        from param in ValidationsParams
                                        where param.idQuestion == idQuestion && param.iOrderQuestion == iQuestionOrder && param.idValidation == Validation.idValidation && param.iOrderValidation == iOrder.Value
                                        select param).ToList<WSValidationParam>();
                                    // The number of orders is passed both as the total of
                                    // validations and as the number of parameter sets.
                                    // bSameQuestion becomes true after this question's first
                                    // instance.
                                    Dictionary<string, string> Parameters = LoadValidationsParams(bSameQuestion, Question, listOrders.Count, iOrder.Value, ValidationsParamsAux, listOrders.Count);
                                    // The initial correct state comes from stored results only
                                    // when the user chose to reload them; otherwise it starts
                                    // false.
                                    LMSOffice.LMSOValidation LMSOValidation = new LMSOffice.LMSOValidation(Validation.bActiveInitialState, iOrder.Value, (bLoadExerciseResults ? bCorrect : false), Validation.bAsynchronousValidation, Parameters, Question.iDocNum, Question.idQuestion, Question.iOrder);
                                    // The numeric idValidation is cast to the validation enum of
                                    // the exam's application. Applications without a case here set
                                    // none of these properties.
                                    switch ((LMSOEnums.OfficeApplications)Data.idApplication)
                                    {
                                        case LMSOEnums.OfficeApplications.Word:
                                            {
                                                LMSOValidation.WordValidation = (LMSOffice.LMSOWordVal)Validation.idValidation;
                                                break;
                                            }
                                        case LMSOEnums.OfficeApplications.Excel:
                                            {
                                                LMSOValidation.ExcelValidation = (LMSOffice.LMSOExcelVal)Validation.idValidation;
                                                break;
                                            }
                                        case LMSOEnums.OfficeApplications.PowerPoint:
                                            {
                                                LMSOValidation.PowerPointValidation = (LMSOffice.LMSOPowerPointVal)Validation.idValidation;
                                                break;
                                            }
                                        case LMSOEnums.OfficeApplications.Access:
                                            {
                                                LMSOValidation.AccessValidation = (LMSOffice.LMSOAccessVal)Validation.idValidation;
                                                break;
                                            }
                                        case LMSOEnums.OfficeApplications.Outlook:
                                            {
                                                LMSOValidation.OutlookValidation = (LMSOffice.LMSOOutlookVal)Validation.idValidation;
                                                break;
                                            }
                                    }
                                    // Called only once the validation type and parameters are set
                                    // on the object.
                                    LMSOValidation.SetOriginalParameters();
                                    list.Add(LMSOValidation);
                                    bSameQuestion = true;
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (enumerator != null)
                        {
                            enumerator.Dispose();
                        }
                    }
                    // Image paths are rewritten after all placeholders of the question have been
                    // filled.
                    Question.sQuestionDetail = SysTools.ChangeImagePaths(Data.sURLCoursePage, Question.sQuestionDetail, true);
                    // The required-order list takes iOrderRequired from every RequiredQuestions
                    // row with this idQuestion. The in-maintenance flag is forced false in
                    // maintenance mode.
                    LMSOQuestionsList.Add(new LMSOffice.LMSOQuestions((short)iQuestionOrder, idQuestion, list, (
                        from q in RequiredQuestions
                        where q.idQuestion == idQuestion
                        select q.iOrderRequired).ToList<short>(), !bItIsInMaintenance && Question.bInMaintenance));
                }
                // If either async configuration flag is set, every validation is made synchronous.
                // When both are set, bApplyAsyncConf2 is cleared, so only bApplyAsyncConf1 stays
                // on.
                if (Data.bApplyAsyncConf1 || Data.bApplyAsyncConf2)
                {
                    if (Data.bApplyAsyncConf1 && Data.bApplyAsyncConf2)
                    {
                        Data.bApplyAsyncConf2 = false;
                    }
                    foreach (LMSOffice.LMSOQuestions LMSOQuestion in LMSOQuestionsList)
                    {
                        foreach (LMSOffice.LMSOValidation validation1 in LMSOQuestion.Validations)
                        {
                            validation1.bAsynchronousValidation = false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Exception ex = exception;
                if (WinExercises.log.IsErrorEnabled)
                {
                    WinExercises.log.Error(ex.Message, ex);
                }
                // Any exception, including a missing-parameter error from LoadValidationsParams,
                // ends loading here. Questions after the failing one are not added.
                ValidationPerformed(LMSOValidationEstatus.Failed, string.Format("Failed on LoadValidations: {0}", ex.Message));
            }
            return LMSOQuestionsList;
        }

        /// <summary>
        /// Returns parameter name to value for one validation order and rewrites
        /// Question.sQuestionDetail so the placeholders show the chosen display values.
        /// </summary>
        private Dictionary<string, string> LoadValidationsParams(bool bSameQuestion, WSQuestion Question, int iTotalValidations, byte iValidationOrder, List<WSValidationParam> ValidationsParams, int iParametersSet)
        {
            Random Ran = new Random();
            Dictionary<string, string> Params = new Dictionary<string, string>();
            Dictionary<string, string> Options = new Dictionary<string, string>();
            KeyValuePair<string, string> param = new KeyValuePair<string, string>();
            // Every "[P]" placeholder of these parameters is first renamed "[P1]". Only
            // placeholders with this call's order suffix are then filled. For example, order 1
            // turns "[Size]" into "[Size1]" and then into its value, while order 2 fills only
            // "[Size2]" if the text already contains it.
            foreach (string iSetParameter in (
                from v in ValidationsParams
                select v.sParameter).ToList<string>())
            {
                Question.sQuestionDetail = Question.sQuestionDetail.Replace(string.Format("[{0}]", iSetParameter), string.Format("[{0}1]", iSetParameter));
            }
            foreach (WSValidationParam ValidationsParam in ValidationsParams)
            {
                // A parameter that is neither random nor has sParameterExam set stops loading with
                // an exception naming the parameter and question.
                if (!ValidationsParam.bRandom && ValidationsParam.sParameterExam == null)
                {
                    throw new Exception(string.Format("The parameter {0} does not exist in Ctrl_AuxParamValidations table for question with id: {1} ({2}). This parameter must exist in the table", ValidationsParam.sParameter, Question.idQuestion, Question.sQuestion));
                }
                else
                {
                    // The value "*?*" marks a random choice. One entry of the parsed sOptions is
                    // picked: its key is shown in the question text and its value is stored as the
                    // parameter. An empty option list makes ElementAt throw.
                    if (ValidationsParam.sValue == "*?*")
                    {
                        Options = SysTools.ConvertStringToDictionary(ValidationsParam.sOptions);
                        param = Options.ElementAt<KeyValuePair<string, string>>(Ran.Next(Options.Count));
                        Question.sQuestionDetail = ReplaceParameterValues(iValidationOrder, Question.sQuestionDetail, ValidationsParam.sParameter, param.Key);
                        param = new KeyValuePair<string, string>(ValidationsParam.sParameter, param.Value);
                    }
                    else
                    {
                        // For fixed parameters, sValue is stored while sShowValue is what the
                        // question displays.
                        param = new KeyValuePair<string, string>(ValidationsParam.sParameter, ValidationsParam.sValue);
                        Question.sQuestionDetail = ReplaceParameterValues(iValidationOrder, Question.sQuestionDetail, ValidationsParam.sParameter, ValidationsParam.sShowValue);
                    }
                    // Dictionary.Add throws if the same sParameter appears twice in one set.
                    Params.Add(param.Key, param.Value);
                }
            }
            return Params;
        }

        /// <summary>
        /// When there is more than one parameter set, the table row holding the first parameter is
        /// repeated once per validation order, with each copy's placeholders suffixed by its order.
        /// For example, three validations give rows with "[P1]", "[P2]" and "[P3]", and the
        /// original row is removed. In every other case the text is left unchanged.
        /// </summary>
        private void BuildParametersHTML(WSQuestion Question, int iTotalValidations, List<string> Parameters, int iParametersSet)
        {
            if (Parameters.Count != 0)
            {
                try
                {
                    HtmlDocument htmlDoc = new HtmlDocument();
                    // The detail is wrapped in a body element so that a fragment parses as one
                    // document.
                    htmlDoc.LoadHtml(string.Format("<body>{0}</body>", Question.sQuestionDetail));
                    HtmlNode htmlTag = htmlDoc.DocumentNode.SelectSingleNode(string.Format("//*[contains(text(),'[{0}]')]", Parameters.First<string>()));
                    // The expansion applies only when the match is a TD and the first cell of its
                    // row contains bracket characters.
                    if (iParametersSet > 1 && htmlTag != null && htmlTag.Name.ToUpper() == "TD" && IsHeadToParameters(htmlTag.ParentNode))
                    {
                        // The cloned rows are added to the parent of the row, held in htmlNodeTr,
                        // so they follow the row's siblings.
                        HtmlNode htmlNodeTr = htmlTag.ParentNode.ParentNode;
                        for (short iOrder = 1; iOrder <= iTotalValidations; iOrder = (short)(iOrder + 1))
                        {
                            HtmlNode clonedTag = htmlTag.ParentNode.Clone();
                            ReplaceParameterNames(clonedTag, Parameters, iOrder);
                            htmlNodeTr.AppendChild(clonedTag);
                        }
                        htmlNodeTr.RemoveChild(htmlTag.ParentNode);
                        // DocumentNode.OuterHtml includes the body wrapper added above, so the
                        // stored detail keeps it.
                        Question.sQuestionDetail = htmlDoc.DocumentNode.OuterHtml;
                    }
                }
                catch (Exception exception)
                {
                    Exception ex = exception;
                    if (WinExercises.log.IsErrorEnabled)
                    {
                        WinExercises.log.Error(ex.Message, ex);
                    }
                    // A failure is logged and reported, and the question text is left as it was
                    // before this call.
                    ValidationPerformed(LMSOValidationEstatus.Failed, string.Format("Failed on BuildParametersHTML: {0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// Looks only at the first td child of the given row. It returns true when that cell's
        /// inner HTML contains both "[" and "]" anywhere, and false when the row has no td child.
        /// </summary>
        private bool IsHeadToParameters(HtmlNode htmlTD)
        {
            bool returnValue = false;
            int pos = 0;
            foreach (HtmlNode childNode in htmlTD.ChildNodes)
            {
                if (!childNode.Name.Equals("td", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                pos++;
                returnValue = pos == 1 && childNode.InnerHtml.Contains("[") && childNode.InnerHtml.Contains("]");
                if (pos == 1)
                {
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Appends the order to each placeholder in the row's inner HTML, for example "[Size]"
        /// becomes "[Size2]" for order 2, rebuilding its child nodes from the new text.
        /// </summary>
        private void ReplaceParameterNames(HtmlNode htmlTR, List<string> Parameters, short iOrder)
        {
            foreach (string Parameter in Parameters)
            {
                htmlTR.InnerHtml = htmlTR.InnerHtml.Replace(string.Format("[{0}]", Parameter), string.Format("[{0}{1}]", Parameter, iOrder));
            }
        }

        /// <summary>
        /// Fills only the placeholder carrying this order's suffix, for example order 1 and "Size"
        /// replace "[Size1]"; every occurrence is replaced.
        /// </summary>
        private string ReplaceParameterValues(byte iValidationOrder, string sQuestionDetail, string sParameter, string sValue)
        {
            // The value is HTML-encoded because the question text is HTML. For example, "A&B" is
            // inserted as "A&amp;B".
            return sQuestionDetail.Replace(string.Format("[{0}{1}]", sParameter, iValidationOrder), HtmlDocument.HtmlEncode(sValue));
        }

        /// <summary>
        /// Copies the checkbox state to the selected question and refreshes the list so the item
        /// reflects it. With nothing selected the cast gives null, and the error is caught and
        /// shown with the handler's name.
        /// </summary>
        private void chkCompleted_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                ((WSQuestion)lbQuestions.SelectedItem).bCompleted = chkCompleted.IsChecked.Value;
                // Refresh is needed because setting bCompleted on the item does not redraw the
                // list by itself; focus then returns to the list.
                lbQuestions.Items.Refresh();
                lbQuestions.Focus();
            }
            catch (Exception exception)
            {
                Exception ex = exception;
                if (WinExercises.log.IsErrorEnabled)
                {
                    WinExercises.log.Error(ex.Message, ex);
                }
                SysTools.ShowMesg(MessageTypes.Error, string.Concat("Failed on chkCompleted_Checked: ", ex.Message));
            }
        }

        /// <summary>
        /// Same as the Checked handler, but the error message has no handler-name prefix.
        /// </summary>
        private void chkCompleted_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                ((WSQuestion)lbQuestions.SelectedItem).bCompleted = chkCompleted.IsChecked.Value;
                lbQuestions.Items.Refresh();
                lbQuestions.Focus();
            }
            catch (Exception exception)
            {
                Exception ex = exception;
                if (WinExercises.log.IsErrorEnabled)
                {
                    WinExercises.log.Error(ex.Message, ex);
                }
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        /// <summary>
        /// CloseByCustomButton is set before the busy check, so it stays set even when the exit
        /// options are not shown.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CloseByCustomButton = true;
                if (SysGlobal.OficeApp != null && SysGlobal.OficeApp.AppIsBusy())
                {
                    // While the Office app is busy, the exit options are not offered; the user
                    // only gets a message.
                    SysTools.ShowMesg(MessageTypes.Information, Properties.Selravel.MsgAppIsBusy);
                }
                else
                {
                    ShowExitOptions(ExitOptions.ExitWithoutSaving);
                }
            }
            catch (Exception exception)
            {
                Exception ex = exception;
                if (WinExercises.log.IsErrorEnabled)
                {
                    WinExercises.log.Error(ex.Message, ex);
                }
                SysTools.ShowMesg(MessageTypes.Error, string.Concat("Failed on btnClose_Click: ", ex.Message));
            }
        }

        /// <summary>
        /// Only the image named btnReload reacts. Yes reloads the questions keeping stored results
        /// as the initial correct state, No reloads without them, and Cancel does nothing.
        /// </summary>
        private void Image_MouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (((Image)sender).Name == "btnReload")
                {
                    MessageBoxResult reply = SysTools.ShowMesg(MessageTypes.ConfirmationWithCancel, Properties.Selravel.ExercisesReloadQuestion);
                    if (reply != MessageBoxResult.Cancel)
                    {
                        // ProgressAux is passed by reference, so GetQuestionData may fill or
                        // replace it.
                        WSPartialProgress ProgressAux = new WSPartialProgress()
                        {
                            idExam = Data.idExam,
                            idActivation = Data.idActivation,
                            idLanguage = Data.idLanguageActivation
                        };
                        bLoadExerciseResults = reply == MessageBoxResult.Yes;
                        string OfficeVersion = LMSOffice.LMSOSysTools.GetOfficeVersion((LMSOEnums.OfficeVersionsApplication)Data.idVersion);
                        string GreatestVersion = LMSOffice.LMSOSysTools.GetInstalledOfficeVersion();
                        // Validations are stopped while the question list is rebuilt, and
                        // restarted afterwards, even if an exception is thrown in between.
                        SysGlobal.OficeApp.LMSO_ChangeValidationsTimer(LMSOEnumTimerActions.Stop, 500);
                        try
                        {
                            WSQuestionsData wsQuestionsData = GetQuestionData(OfficeVersion, GreatestVersion, ref ProgressAux);
                            // The question list is replaced before the parameter string is
                            // refreshed and the list is redrawn, so both see the new validations.
                            SysGlobal.OficeApp.LMSO_ExamQuestions = LoadValidations(wsQuestionsData);
                            SysGlobal.OficeApp.RefreshParametersString();
                            LoadQuestions();
                        }
                        finally
                        {
                            SysGlobal.OficeApp.LMSO_ChangeValidationsTimer(LMSOEnumTimerActions.Start, 500);
                            SysGlobal.OficeApp.InspectHotKeys.ChangeTimerStatus(LMSOEnumTimerActions.Start);
                        }
                        // The success message is shown only when reloading did not throw;
                        // otherwise the outer catch shows the error.
                        SysTools.ShowMesg(MessageTypes.Info, Properties.Selravel.ExercisesInfoReloadedQuestions);
                    }
                }
            }
            catch (Exception exception)
            {
                Exception ex = exception;
                if (WinExercises.log.IsErrorEnabled)
                {
                    WinExercises.log.Error(ex.Message, ex);
                }
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }

        /// <summary>
        /// Closes the window referenced by winMessage, if any, when this window closes.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            try
            {
                if (winMessage != null)
                {
                    winMessage.Close();
                }
            }
            catch (Exception exception)
            {
                Exception ex = exception;
                if (WinExercises.log.IsErrorEnabled)
                {
                    WinExercises.log.Error(ex.Message, ex);
                }
                SysTools.ShowMesg(MessageTypes.Error, ex.Message);
            }
        }
        /// <summary>
        /// Start runs the one-second main timer and, only for timed exams, the dialog-box timer at
        /// the same interval; the dialog-box timer is started only if it is not already running.
        /// Stop halts the main timer and, for timed exams, a running dialog-box timer. Other
        /// actions do nothing.
        /// </summary>
        public void ChangeTimerStatus(LMSOEnumTimerActions TimerAction)
        {
            switch (TimerAction)
            {
                case LMSOEnumTimerActions.Start:
                    {
                        Timer.Tick += new EventHandler(Timer_Tick);
                        Timer.Interval = new TimeSpan(0, 0, 1);
                        Timer.Start();
                        if (Data.tLimitTime.HasValue)
                        {
                            TimerToCheckDialogBoxes.Interval = new TimeSpan(0, 0, 1);
                            TimerToCheckDialogBoxes.Tick += new EventHandler(TimerToCheckDialogBoxes_Tick);
                            if (TimerToCheckDialogBoxes.IsEnabled)
                            {
                                return;
                            }
                            TimerToCheckDialogBoxes.Start();
                            return;
                        }
                        return;
                    }
                case LMSOEnumTimerActions.Stop:
                    {
                        Timer.Stop();
                        if (Data.tLimitTime.HasValue && TimerToCheckDialogBoxes.IsEnabled)
                        {
                            TimerToCheckDialogBoxes.Stop();
                            return;
                        }
                        return;
                    }
                default:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// Runs once per second on the UI thread. It counts ticks, tracks elapsed time, and for
        /// timed exams either counts the limit down or, at zero, ends the exercise.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.timerSeconds++;
                // After a failed window restore, the initial position is applied once, from the
                // second tick on.
                if (this.errorWhenRezWin && this.timerSeconds > 1)
                {
                    this.errorWhenRezWin = false;
                    this.SetWindowInitialPosition(false);
                }
                // Elapsed time starts at zero on the first tick and grows by one second per tick,
                // so after n ticks tTime is n−1 seconds.
                if (!this.tTime.HasValue)
                {
                    this.tTime = new TimeSpan?(new TimeSpan(0));
                }
                else
                {
                    this.tTime = new TimeSpan?(this.tTime.Value.Add(new TimeSpan(0, 0, 1)));
                }
                if (this.Data.tLimitTime.HasValue)
                {
                    // At a rounded remaining time of zero, the exercise ends, but only while the
                    // assess button is enabled and results have not been sent.
                    if (Math.Round(this.Data.tLimitTime.Value.TotalSeconds, 0) == 0.0)
                    {
                        if (this.btnAssess.IsEnabled && !SysGlobal.OficeApp.bResultsSent)
                        {
                            this.txtTimer.Content = Selravel.ExercisestxtTimer;
                            this.txtTimeLeft.Background = Brushes.Red;
                            this.txtTimer.Background = Brushes.Red;
                            // If the Office app is busy, a modal notice is shown and
                            // bFinishExercise is held true while it is open. The visibility check
                            // stops later ticks, which still run during the modal loop, from
                            // opening a second notice.
                            if (SysGlobal.OficeApp.AppIsBusy() && (this.winMsg == null || !this.winMsg.IsVisible))
                            {
                                bFinishExercise = true;
                                this.Activate();
                                this.winMsg = new WinMsg();
                                this.winMsg.txtMsg.Text = Selravel.MsgAppIsBusyTime;
                                this.winMsg.SetImage(System.Drawing.SystemIcons.Information);
                                this.winMsg.ShowDialog();
                                bFinishExercise = false;
                            }
                            // Once the app is free, the timers stop, TimeFinished is set,
                            // documents are hidden and assessment starts. TimeFinished makes
                            // Assess skip the competition prompt.
                            if (!SysGlobal.OficeApp.AppIsBusy() && (this.winMsg == null || !this.winMsg.IsVisible))
                            {
                                this.ChangeTimerStatus(LMSOEnumTimerActions.Stop);
                                TimeFinished = true;
                                SysGlobal.OficeApp.HideAllDocuments();
                                this.Assess(false);
                            }
                        }
                    }
                    else if (!SavingJSONProgress)
                    {
                        this.Data.tLimitTime = new TimeSpan?(this.Data.tLimitTime.Value.Subtract(new TimeSpan(0, 0, 1)));
                        this.txtTimer.Content = SysTools.ConvertTimeSpanToString(this.Data.tLimitTime.Value);
                        if (WinLoaded)
                        {
                            // The saved-progress check runs only after the window has finished
                            // loading.
                            CheckLastJSONProgressSaved();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Exception ex = exception;
                if (WinExercises.log.IsErrorEnabled)
                {
                    WinExercises.log.Error(ex.Message, ex);
                }
                // Tick errors are shown as a failed validation message with the handler's name.
                ShowMessages(LMSOValidationEstatus.Failed, string.Format("Timer_Tick: {0}", ex.Message));
            }
        }
    }
}
