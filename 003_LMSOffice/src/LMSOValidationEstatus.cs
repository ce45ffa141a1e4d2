namespace LMSOffice
{
    /// <summary>
    /// The byte backing type limits values to 0–255. Members after ValidationPerformed take
    /// implicit values, counting up by one: Information is 2, Error is 3, and so on up to
    /// HideWaitWindow at 10.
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
        HideWaitWindow

    }
}
