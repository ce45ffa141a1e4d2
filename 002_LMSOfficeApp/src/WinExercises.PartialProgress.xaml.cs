using LMSOffice;
using LMSOfficeApp.Code;
using LMSOfficeApp.JServices;
using JSysSec;
using LMSOEnums;
using HtmlAgilityPack;
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Threading;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using LMSOfficeApp.Properties;

namespace LMSOfficeApp
{
    public partial class WinExercises : Window
    {
        private void ValidateAndSave(object info)
        {
            if ((info as dynamic).CheckIfOfficeAppIsBusy && SysGlobal.OficeApp.AppIsBusy())
            {
                AssessWorker.ReportProgress(0);
                return;
            }

            AssessWorker.ReportProgress(1);
            if (!(info as dynamic).IsButtonAssessEnable)
            {
                AssessWorker.ReportProgress(2);
                return;
            }
            if (Data.tLimitTime != null && (info as dynamic).LeftTime == 0)
            {
                AssessWorker.ReportProgress(3);
            }

            SysGlobal.OficeApp.LMSO_ChangeValidationsTimer(LMSOEnumTimerActions.Stop, 500);
            SysGlobal.OficeApp.LMSO_ChangeWindowsNameInspectorTimer(LMSOEnumTimerActions.Stop, 1);
            Thread.Sleep(1200);

            if (Data.ExamAdditionalInfo?.bMOSCompetition ?? false)
            {
                SysGlobal.OficeApp.HideAllDocuments();
            }

            SysGlobal.OficeApp.LMSO_ValidateQuestions(false);

            var Resutls = QuestionsList.SelectMany(QuestionsName => SysGlobal.OficeApp.LMSO_ExamQuestions, (QuestionsName, QuestionsResults) => new { QuestionsName, QuestionsResults })
                                .Where(a => a.QuestionsName.idQuestion == a.QuestionsResults.idQuestion && a.QuestionsName.iOrder == a.QuestionsResults.iOrder)
                                .Select(a => new
                                {
                                    a.QuestionsName.iOrder,
                                    a.QuestionsName.idQuestion,
                                    Question = a.QuestionsName.sQuestion,
                                    IM = a.QuestionsResults.bInMaintenance || a.QuestionsResults.bCorrect ? "Images/correct.png" : "Images/incorrect.png",
                                    Result = a.QuestionsResults.bInMaintenance || a.QuestionsResults.bCorrect ? "Correct" : "Incorrect",
                                    Logo = "Images/eb_" + Data.idApplication.ToString() + ".png"
                                });
            WinExamResults WinResults = null;
            this.Dispatcher.Invoke(new Action(() =>
            {
                WinResults = new WinExamResults();
                WinResults.Data = Data;
                WinResults.iSpaceWidth = SystemParameters.PrimaryScreenWidth - this.Width;
                WinResults.lvResults.ItemsSource = Resutls.ToList();
                WinResults.lblUserName.Content = Data.sUserName;
                if ((info as dynamic).SubmitResults)
                {
                    WinResults.btnGoJasper.Visibility = Visibility.Visible;
                    WinResults.btnClose1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    WinResults.btnGoJasper.Visibility = Visibility.Collapsed;
                    WinResults.btnClose1.Visibility = Visibility.Visible;
                }
            }));

            int iTotalQuestions = SysGlobal.OficeApp.LMSO_ExamQuestions.Count();
            int iCorrects = SysGlobal.OficeApp.LMSO_ExamQuestions.Count(QuestionsResult => QuestionsResult.bInMaintenance || QuestionsResult.bCorrect);
            int iIncorrects = iTotalQuestions - iCorrects;
            decimal dCorrectPercentage = iTotalQuestions == 0 ? decimal.Zero : (decimal)iCorrects / (decimal)iTotalQuestions;
            this.Dispatcher.Invoke(new Action(() =>
            {
                WinResults.SetPercentageCorrect(iCorrects, iIncorrects, dCorrectPercentage);
            }));

            if ((info as dynamic).SubmitResults)
            {
                WSResults Results = new WSResults();
                List<WSResultDetail> ResultDetailCollection = new List<WSResultDetail>();

                Results.idPerson = Data.idPerson;
                Results.idActivation = Data.idActivation;
                Results.idExam = Data.idExam;
                Results.idVersion = Data.idVersion;
                Results.idQuestion = 0;

                foreach (LMSOQuestions QuestionsResults in SysGlobal.OficeApp.LMSO_ExamQuestions)
                {
                    WSResultDetail ResultDetail = new WSResultDetail();
                    ResultDetail.idQuestion = QuestionsResults.idQuestion;
                    ResultDetail.iOrder = QuestionsResults.iOrder;
                    ResultDetail.bCorrect = QuestionsResults.bInMaintenance || QuestionsResults.bCorrect;
                    ResultDetailCollection.Add(ResultDetail);
                }

                Results.dCorrectPercentage = dCorrectPercentage;
                Results.iCorrects = (short)iCorrects;
                if (Timer.IsEnabled)
                {
                    ChangeTimerStatus(LMSOEnumTimerActions.Stop);
                }
                Results.tTime = !tTime.HasValue ? new TimeSpan(0, 0, 0) : tTime.Value;
                Results.QuestionsResults = ResultDetailCollection.ToArray();
                AssessWorker.ReportProgress(2);
                AssessWorker.ReportProgress(5);

                LMSOfficeApp.JServices.SelravelClient WService = Code.SysTools.GetWebService(Data.sURLCoursePage, Data.sURLWService, Data.bUseLocalWebService);
                string result = WService.SaveResults(Data.s, Results);
                result = SysEncryption.Decrypt(result);
                SysGlobal.OficeApp.bResultsSent = true;
                SysTools.CloseWebService(WService);
                AssessWorker.ReportProgress(2);

                if (!string.IsNullOrEmpty(result))
                {
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        WinResults.ShowDialog();
                    }));
                    Data.sPageResults = string.Format("{0}?p1={1}&p2={2}&p3={3}&p4={4}", Data.sURLCoursePage, Data.idActivation, Data.idVersion, Data.idCourse, result).Replace(SysTools.sAccessUrl, "Login.aspx");
                    if (Data.action != ActionTypeProtocol.Continue)
                    {
                        Process.Start(Data.sPageResults);
                    }
                }

                SysGlobal.bCloseAfterSendResults = true;
            }
            else
            {
                AssessWorker.ReportProgress(2);

                this.Dispatcher.Invoke(new Action(() =>
                {
                    WinResults.lblMesg.Visibility = Visibility.Collapsed;
                    WinResults.ShowDialog();
                }));
                if (Data.action == ActionTypeProtocol.Continue && Data.bCanDebug)
                {
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        winIntro.Show();
                    }));
                }
                else if (Data.action != ActionTypeProtocol.Continue)
                {
                    SysGlobal.OficeApp.LMSO_ChangeValidationsTimer(LMSOEnumTimerActions.Start, 500);
                    SysGlobal.OficeApp.LMSO_ChangeWindowsNameInspectorTimer(LMSOEnumTimerActions.Start, 1);
                }

                SysGlobal.bCloseAfterSendResults = false;

                if (Data.ExamAdditionalInfo?.bMOSCompetition ?? false)
                {
                    SysGlobal.OficeApp.ShowAllDocuments();
                }
            }

            this.Dispatcher.Invoke(new Action(() =>
            {
                if (this.WinExit != null)
                {
                    this.WinExit.Close();
                }
            }));
        }

        private void HandleOutlook(List<LMSOTemplates> Templates)
        {
            LMSOOutlook Outlook = SysGlobal.OficeApp as LMSOffice.LMSOOutlook;
            Outlook.CreateOutlookProfile(Templates);
            Outlook.OpenApp();
        }

        private LMSOffice.ExerciseStatus.ExerciseInfo ShowPartialProgress(WSPartialProgress partialProgress)
        {
            if (partialProgress == null)
            {
                return null;
            }

            WinLoadPartialProgress winStatus = new WinLoadPartialProgress();
            SysTools.WinWaitHide(winStatus);
            winStatus.Data = Data;
            winStatus.partialProgress = partialProgress;
            winStatus.ShowDialog();
#if !DEBUG
            SysTools.WinWaitShow(Data, Properties.Selravel.WaitLoading);
#endif
            if (winStatus.LoadProgress == true)
            {
                return winStatus.exerciseInfo;
            }

            return null;
        }

        private bool LoadPartialProgress(LMSOffice.ExerciseStatus.ExerciseInfo exerciseInfo, WSPartialProgress partialProgress)
        {
            bool bProcess = true;
            try
            {
                SysGlobal.OficeApp.LoadExerciseStatus(exerciseInfo);
                if (exerciseInfo.CurrentQuestion != 0)
                {
                    PartialProgressQuestion = QuestionsList.FirstOrDefault(x => x.iOrder == exerciseInfo.CurrentQuestion);
                }
                LoadCompletedQuestions(exerciseInfo.CompletedQuestions);

                //Restore Files
                exerciseInfo.FilesInfo.Where(x => x.Include == true).ToList().ForEach(x =>
                {
                    x.RestoreFile(SysGlobal.OficeApp, exerciseInfo.TmpDirectory);
                });

                var files = exerciseInfo.FilesInfo.Where(x => x.isOpen == true);
                files = Data.idApplication == (byte)OfficeApplications.Word ?
                    files.OrderByDescending(a => a.iNumber) :
                    files.OrderBy(a => a.iNumber);

                foreach (var F in files)
                {
                    string path = F.GetRealPath(SysGlobal.OficeApp);
                    if (File.Exists(path))
                    {
                        SysGlobal.OficeApp.OpenFile(path, F.VisibleWindow, F.VisibleWindow);
                    }
                }
                if (Data.tLimitTime != null)
                {
                    Data.tLimitTime = WinLoadPartialProgress.GetLeftTime(Data.tLimitTime, partialProgress.iSeconds);
                }
                this.tTime = new TimeSpan(0, 0, partialProgress.iSeconds);
            }
            catch (Exception objEx)
            {
                bProcess = false;
                if (log.IsErrorEnabled)
                {
                    log.Error(objEx.Message, objEx);
                }
                SysTools.ShowMesg(Code.MessageTypes.Error, objEx.Message);
            }
            return bProcess;
        }
    }
}
