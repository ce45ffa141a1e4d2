namespace LMSOfficeApp.Code
{
    /// <summary>
    /// Kind of message that SysTools.ShowMesg shows: it picks the buttons and the icon.
    /// Several names stand for the same kind.
    /// </summary>
    public enum MessageTypes : byte
    {
        /// <summary>OK, error icon.</summary>
        Error = 1,
        ERROR = Error,
        ShowError = Error,
        /// <summary>OK, warning icon.</summary>
        Warning = 2,
        ShowWarn = Warning,
        /// <summary>OK, information icon.</summary>
        Information = 3,
        Info = Information,
        OK = Information,
        /// <summary>OK, exclamation icon.</summary>
        Exclamation = 4,
        /// <summary>OK, hand icon.</summary>
        ShowHand = 5,
        /// <summary>Yes and No.</summary>
        Question = 6,
        Confirmation = Question,
        /// <summary>Yes, No and Cancel.</summary>
        QuestionCancel = 7,
        ConfirmationWithCancel = QuestionCancel,
        /// <summary>OK and Cancel.</summary>
        OKCancel = 8,
        /// <summary>A message window that does not wait for the learner.</summary>
        Preview = 9
    }

    /// <summary>
    /// What the learner chose in WinExit.
    /// </summary>
    public enum ExitOptions : byte
    {
        Undefined = 0,
        SendResults = 1,
        SaveProgress = 2,
        ExitWithoutSaving = 3
    }

    /// <summary>
    /// What the assessment worker asks the window to do; it travels as the ProgressPercentage of
    /// ReportProgress, so the values are the numbers that ValidateAndSave passes.
    /// </summary>
    public enum AssessmentWorkerProgress
    {
        AppIsBusy = 0,
        ShowWaitMessage = 1,
        HideWaitMessage = 2,
        FinishExam = 3,
        FindAndCloseResultsWindow = 4,
        ShowSaveMessage = 5
    }
}
