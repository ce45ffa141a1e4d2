namespace LMSOEnums
{
    /// <summary>
    /// Decimal places used when a size is turned between points and the learner's unit. ToPoints
    /// keeps two, as the default margins are written ("0.98", "1.18"); OfFloatToPointsNegative is
    /// used before a value is made absolute and rounded to whole points, and keeps two as well.
    /// </summary>
    public enum LMSOConvertToNumber
    {
        ToPoints = 2,
        OfFloatToPointsNegative = 2
    }
}
