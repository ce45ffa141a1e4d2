// Stand-in for Microsoft.Office.Interop.Excel, Excel's interop assembly: Office is a host program that
// can't be had here. Plain types holding what is set on them, with the members that the project calls.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The enum can't be split between files: the members the project names, with Excel's values.</summary>
    public enum XlMeasurementUnits
    {
        xlInches = 0,
        xlCentimeters = 1
    }

    public partial class Application
    {
        public string UserName { get; set; }
        public bool Visible { get; set; }
        public XlMeasurementUnits MeasurementUnit { get; set; }
        public Windows Windows { get; set; } = new Windows();
        public Microsoft.Office.Core.CommandBars CommandBars { get; set; } = new Microsoft.Office.Core.CommandBars();
    }

    public partial class Workbook
    {
        public Application Application { get; set; }
    }

    public partial class Windows : System.Collections.IEnumerable
    {
        public System.Collections.Generic.List<Window> Items { get; } = new System.Collections.Generic.List<Window>();

        public System.Collections.IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class Window
    {
        public int Hwnd { get; set; }
    }
}
