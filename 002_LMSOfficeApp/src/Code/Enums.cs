/*
 * Declares two byte-sized enumerations, one of languages and one of Microsoft Office applications.
 */
namespace LMSOfficeApp.Code
{
    /// <summary>
    /// Numbering starts at 1, so a default zero value matches no named member.
    /// </summary>
    public enum Language : byte
    {
        English = 1,
        Spanish = 2,
        Vietnamese = 3
    }
    public enum OfficeApplications : byte
    {
        MicrosoftWord = 1,
        MicrosoftExcel = 2,
        MicrosoftPowerPoint = 3,
        MicrosoftAccess = 4,
        MicrosoftOutlook = 5
    }
}
