using Access = Microsoft.Office.Interop.Access;

namespace LMSOffice
{
    public partial class LMSOAccess : LMSOOfficeApp
    {
    }
}
