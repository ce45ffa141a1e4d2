// Stand-in for Microsoft.Office.Interop.Outlook, Outlook's interop assembly: Outlook is a host program
// that can't be had here. The types that 003's LMSOOfficeApp names; the members live in Outlook.cs.
namespace Microsoft.Office.Interop.Outlook
{
    public partial class Application
    {
    }

    public partial class NameSpace
    {
    }

    public partial class Explorer
    {
    }
}
