// Stand-in for Microsoft.Office.Interop.PowerPoint, PowerPoint's interop assembly: Office is a host program that
// can't be had here. Plain types holding what is set on them, with the members that the project calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial class Application
    {
        public DocumentWindows Windows { get; set; } = new DocumentWindows();
        public Microsoft.Office.Core.CommandBars CommandBars { get; set; } = new Microsoft.Office.Core.CommandBars();
    }

    public partial class Presentation
    {
        public Application Application { get; set; }
    }

    public partial class DocumentWindows : System.Collections.IEnumerable
    {
        public System.Collections.Generic.List<DocumentWindow> Items { get; } = new System.Collections.Generic.List<DocumentWindow>();

        public System.Collections.IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class DocumentWindow
    {
        public int HWND { get; set; }
    }
}
