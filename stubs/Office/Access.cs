// Stand-in for Microsoft.Office.Interop.Access, Access's interop assembly: Office is a host program that
// can't be had here. Plain types holding what is set on them, with the members that the project calls.
namespace Microsoft.Office.Interop.Access
{
    public partial class Application
    {
        public bool Visible { get; set; }

        /// <summary>The handle of Access's main window: none here.</summary>
        public int hWnd { get; set; }

        public int hWndAccessApp() => hWnd;
    }

    public partial class CurrentData
    {
    }
}
