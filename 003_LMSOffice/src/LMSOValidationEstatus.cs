namespace LMSOEnums
{
    /// <summary>
    /// The byte backing type limits values to 0–255. Members after ValidationPerformed take
    /// implicit values, counting up by one: Information is 2, Error is 3, and so on up to
    /// HideWaitWindow at 10, and then the statuses added after it.
    /// </summary>
    public enum LMSOValidationEstatus : byte
    {
        /// <summary>
        /// The count starts at 1, so the default value of this enum (0) is not a named member. An
        /// uninitialised field will not equal any of these statuses.
        /// </summary>
        ValidationPerformed = 1,
        /// <summary>
        /// Inserting or reordering any member from here down shifts the values of all later
        /// members. Stored or transmitted numbers would then map to different statuses.
        /// </summary>
        Information,
        Error,
        ShowQuestion,
        Warning,
        Exit,   // CLOSE APP
        ShowMessageBox,
        HotKey,
        ShowWaitWindow,
        HideWaitWindow,
        // Statuses the code sends that the list above lacks.
        MessageNotModal,
        OfficeClosing,
        QuestionCompleted,
        // Other names the code uses for the statuses above. The app (WinExercises.ShowMessages)
        // acts on Question, Caution, Message, MessageNotModal, HotKeyLog, the two wait cursors and
        // Valid; every other status only goes to the message log, so the failures share Error.
        // The close-file warnings (MessageToUser, Cancel, ValidationIncorrect) read the answer
        // from LastMessageBoxResult, so they are questions.
        Ok = ValidationPerformed,
        Valid = ValidationPerformed,
        Debug = Information,
        Fail = Error,
        Failed = Error,
        ERROR = Error,
        ValidationFail = Error,
        ValidationError = Error,
        OfficeValidationError = Error,
        OfficeRunningError = Error,
        Mal = Error,
        Fatal = Error,
        SystemFailure = Error,
        eAborted = Error,
        Abortar = Error,
        KO = Error,
        Question = ShowQuestion,
        MessageToUser = ShowQuestion,
        Cancel = ShowQuestion,
        ValidationIncorrect = ShowQuestion,
        Caution = Warning,
        Message = Exit,
        HotKeyLog = HotKey,
        SetWaitCursor = ShowWaitWindow,
        ClearWaitCursor = HideWaitWindow

    }
}
