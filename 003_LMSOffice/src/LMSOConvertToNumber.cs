namespace LMSOEnums
{
    /// <summary>
    /// Decimal places used when a size in points is shown in the learner's unit. ToPoints keeps
    /// two, as the default margins are written ("0.98", "1.18").
    /// </summary>
    public enum LMSOConvertToNumber
    {
        ToPoints = 2
    }
}
