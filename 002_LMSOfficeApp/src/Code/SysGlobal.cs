/*
 * Static properties shared process-wide: the office app object, two closing flags, the loaded
 * local settings and a version string.
 */
namespace LMSOfficeApp.Code
{
    public static class SysGlobal
    {
        public static LMSOffice.LMSOOfficeApp OficeApp { get; set; }
        public static bool bIsClosing { get; set; }
        public static bool bCloseAfterSendResults { get; set; }

        public static SysLocalSetting LocaSetting { get; set; }
        public static string SelravelVersion { get; set; }

    }
}
