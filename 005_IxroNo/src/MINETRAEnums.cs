namespace MINETRAEnums
{
    /// <summary>
    /// The languages of the text catalogue; the same values as 003's LMSOEnumLanguages, so that its
    /// value can be handed on by a cast.
    /// </summary>
    public enum MINETRAEnumLanguages : byte { ENU = 1, ESP = 2, VNM = 17 };
}
