using System;
using LMSOEnums;

namespace LMSOfficeApp.Code
{
    /// <summary>
    /// What the start link carries about the exam, and what the windows learn and keep about it
    /// while it runs (the exam info from the web service, the working folders, the results page).
    /// </summary>
    public class ExamData
    {
        #region Link values
        public ActionTypeProtocol action { get; set; }
        public long idActivation { get; set; }
        public short idVersion { get; set; }
        public short idCourse { get; set; }
        public long idExam { get; set; }
        public string sURLCoursePage { get; set; }
        public string sResource { get; set; }
        public byte idLanguageActivation { get; set; }
        public bool bUseLocalWebService { get; set; }

        public string sURLWService { get; set; }
        public string s { get; set; }
        public long idPerson { get; set; }
        public string sChannelUpdate { get; set; }
        public string sOfficeVersion { get; set; }
        #endregion

        #region Exam values
        public byte idApplication { get; set; }
        public bool bCanDebug { get; set; }
        public string sUserName { get; set; }
        public TimeSpan? tLimitTime { get; set; }
        public DateTime? dUTCStartDate { get; set; }
        public DateTime? dUTCFinishDate { get; set; }
        public byte idLanguageExam { get; set; }
        public string sExamName { get; set; }
        public bool bDefaultExam { get; set; }
        public string sExerciseDesc { get; set; }
        public string sSmallExerciseDesc { get; set; }
        public bool bApplyAsyncConf1 { get; set; }
        public bool bApplyAsyncConf2 { get; set; }
        public LMSOffice.ExamAddInfo ExamAdditionalInfo { get; set; }
        #endregion

        #region Run values
        public string sCreativeExerciseFilePath { get; set; }
        public string sPageResults { get; set; }
        public string sWorkingDirectory { get; set; }
        public string sMyDocumentsDirectory { get; set; }
        #endregion

        public ExamData(ActionTypeProtocol action, long idActivation, short idVersion, short idCourse, long idExam,
                        string URLCoursePage, string URLResources, byte idLanguageActivation, bool bUseLocalWebService)
        {
            this.action = action;
            this.idActivation = idActivation;
            this.idVersion = idVersion;
            this.idCourse = idCourse;
            this.idExam = idExam;
            this.sURLCoursePage = URLCoursePage;
            this.sResource = URLResources;
            this.idLanguageActivation = idLanguageActivation;
            this.bUseLocalWebService = bUseLocalWebService;
        }
    }
}
