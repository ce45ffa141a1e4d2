// Stand-in for Microsoft.Office.Interop.Excel (Excel's interop assembly), the part that LMSOExcel (003)
// calls: plain types holding what is set on them. Excel is a host program that can't run here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>An Excel collection: 1-based, enumerable, holding what is put in Items.</summary>
    public abstract partial class ExcelItems<T> : IEnumerable
    {
        public List<T> Items { get; } = new List<T>();
        public int Count => Items.Count;
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public delegate void AppEvents_WorkbookOpenEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);
    public delegate void AppEvents_WorkbookNewSheetEventHandler(Workbook Wb, object Sh);

    /// <summary>Excel's application methods; a class here, so that Application can carry its own name.</summary>
    public abstract partial class _Application
    {
        public Application Application => (Application)this;
    }

    public partial class Application : _Application
    {
        public event AppEvents_WorkbookOpenEventHandler WorkbookOpen;
        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        public event AppEvents_WorkbookNewSheetEventHandler WorkbookNewSheet;

        public Workbooks Workbooks { get; } = new Workbooks();
        public Workbook ActiveWorkbook { get; set; }
        public Chart ActiveChart { get; set; }
        /// <summary>Returns object in the interop, used as dynamic by the code.</summary>
        public dynamic ActiveSheet { get; set; }
        public XlWindowState WindowState { get; set; }
        public bool DisplayRecentFiles { get; set; }
        public double Top { get; set; }
        public double Left { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public int Hwnd { get; set; }
        public bool ShowDevTools { get; set; }
        public XlCommentDisplayMode DisplayCommentIndicator { get; set; }
        public string TemplatesPath { get; set; } = "";
        public ErrorCheckingOptions ErrorCheckingOptions { get; } = new ErrorCheckingOptions();
        public Microsoft.Office.Core.COMAddIns COMAddIns { get; } = new Microsoft.Office.Core.COMAddIns();

        public void Quit() { }
    }

    public partial class ErrorCheckingOptions
    {
        public bool BackgroundChecking { get; set; } = true;
    }

    public partial class Windows
    {
        /// <summary>By position (1-based) or by caption; a missing window throws, as in Excel.</summary>
        public Window this[object Index] => Index is int i ? Items[i - 1] : Items.First(w => Convert.ToString((object)w.Caption) == Convert.ToString(Index));
    }

    public partial class Window
    {
        public bool Visible { get; set; } = true;
        /// <summary>Returns object in the interop, used as dynamic by the code.</summary>
        public dynamic Caption { get; set; }
        public Application Application { get; set; }
    }

    public partial class Workbooks : ExcelItems<Workbook>
    {
        public Workbook this[object Index] => Items[Convert.ToInt32(Index) - 1];

        /// <summary>Adds a workbook named after the file; nothing is read.</summary>
        public Workbook Open(object Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
                             object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
                             object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            Workbook workbook = new Workbook { FullName = Convert.ToString(Filename), Name = System.IO.Path.GetFileName(Convert.ToString(Filename)) };
            Items.Add(workbook);
            return workbook;
        }

        public Workbook Add(object Template = null)
        {
            Workbook workbook = new Workbook { Name = "Book" + (Items.Count + 1) };
            Items.Add(workbook);
            return workbook;
        }
    }

    public partial class Workbook
    {
        public string FullName { get; set; } = "";
        public string Name { get; set; } = "";
        public bool Saved { get; set; } = true;
        public Windows Windows { get; } = new Windows();
        public Sheets Worksheets { get; set; } = new Sheets();
        public Sheets Sheets => Worksheets;
        /// <summary>Returns object in the interop, used as dynamic by the code.</summary>
        public dynamic ActiveSheet { get; set; }
        public Microsoft.Vbe.Interop.VBProject VBProject { get; set; } = new Microsoft.Vbe.Interop.VBProject();
        public Connections Connections { get; } = new Connections();
        public Model Model { get; } = new Model();
        public Microsoft.Office.Core.OfficeTheme Theme { get; } = new Microsoft.Office.Core.OfficeTheme();
        /// <summary>The external links: returned as an array, as Excel does.</summary>
        public List<string> Links { get; } = new List<string>();

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null) { }
        public void Save() { Saved = true; }
        public void SaveAs(object Filename) { FullName = Convert.ToString(Filename); Saved = true; }
        public object LinkSources(object Type = null) => Links.ToArray();

        public void ChangeLink(string Name, string NewName, XlLinkType Type = XlLinkType.xlLinkTypeExcelLinks)
        {
            Links[Links.IndexOf(Name)] = NewName;
        }
    }

    public partial class Sheets : IEnumerable
    {
        public List<object> Items { get; } = new List<object>();
        public int Count => Items.Count;
        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        /// <summary>By position (1-based) or by name (worksheets and chart sheets); returns object in the interop, used as dynamic by the code.</summary>
        public dynamic this[object Index] => Index is int i ? Items[i - 1] : Items.First(s => ((s as Worksheet)?.Name ?? (s as Chart)?.Name) == Convert.ToString(Index));

        public dynamic Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            Worksheet sheet = new Worksheet { Name = "Sheet" + (Items.Count + 1), Index = Items.Count + 1 };
            Items.Add(sheet);
            return sheet;
        }

        public void Copy(object Before = null, object After = null) { }
    }

    public partial class Worksheet
    {
        public string Name { get; set; } = "";
        public int Index { get; set; }
        public bool ProtectContents { get; set; }
        public Range UsedRange { get; set; } = new Range();
        public Range Cells => UsedRange;
        /// <summary>Range["A1:B2"] gives the range held under that address.</summary>
        public Range Range { get; } = new Range();
        public Shapes Shapes { get; } = new Shapes();
        public ListObjects ListObjects { get; } = new ListObjects();
        public PivotTables PivotTablesHeld { get; } = new PivotTables();
        public ChartObjects ChartObjectsHeld { get; } = new ChartObjects();

        public void Unprotect(object Password = null) { ProtectContents = false; }
        /// <summary>Returns object in the interop: the collection when no index is given.</summary>
        public object PivotTables(object Index = null) => PivotTablesHeld;
        public object ChartObjects(object Index = null) => ChartObjectsHeld;
        public void PasteSpecial(object Format = null) { }
        public void Paste(object Destination = null) { }
        public void Activate() { }
    }

    public partial class Range : IEnumerable
    {
        /// <summary>The cells of the range.</summary>
        public List<Range> Items { get; } = new List<Range>();
        /// <summary>The ranges held under their addresses, for Range["A1:B2"].</summary>
        public Dictionary<string, Range> Ranges { get; } = new Dictionary<string, Range>();

        /// <summary>These return object in the interop, used as dynamic by the code.</summary>
        public dynamic FormulaLocal { get; set; } = "";
        public dynamic Value2 { get; set; }
        public dynamic NumberFormatLocal { get; set; }
        public dynamic Text { get; set; } = "";
        public Font Font { get; } = new Font();
        public FormatConditions FormatConditions { get; } = new FormatConditions();
        public Range Cells => this;

        public Range this[object Cell1, object Cell2 = null]
        {
            get
            {
                string sAddress = Convert.ToString(Cell1);
                if (!Ranges.ContainsKey(sAddress))
                    Ranges[sAddress] = new Range();
                return Ranges[sAddress];
            }
        }

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
        public object Copy(object Destination = null) => true;
    }

    public partial class Font
    {
        public dynamic Size { get; set; } = 11;
    }

    public partial class FormatConditions : ExcelItems<object> { }

    public partial class FormatCondition
    {
        public Interior Interior { get; } = new Interior();
        public string Formula1 { get; set; } = "";
        public string Formula2 { get; set; } = "";
    }

    public partial class Interior
    {
        public dynamic Color { get; set; }
    }

    public partial class Shapes : ExcelItems<Shape> { }

    public partial class Shape
    {
        public string Name { get; set; } = "";
        public Microsoft.Office.Core.MsoShapeType Type { get; set; }
        public Microsoft.Office.Core.MsoAutoShapeType AutoShapeType { get; set; }
        public XlFormControl FormControlType { get; set; }
    }

    public partial class ListObjects : ExcelItems<ListObject> { }

    public partial class ListObject
    {
        /// <summary>Returns object in the interop (a TableStyle), used as dynamic by the code.</summary>
        public dynamic TableStyle { get; set; }
    }

    public partial class ChartObjects : ExcelItems<ChartObject> { }

    public partial class ChartObject
    {
        public Chart Chart { get; set; } = new Chart();
    }

    public partial class Chart
    {
        public string Name { get; set; } = "";
        /// <summary>These return object in the interop.</summary>
        public dynamic ChartStyle { get; set; }
        public dynamic ChartColor { get; set; }
        public PivotLayout PivotLayout { get; set; }
        public SeriesCollection SeriesHeld { get; } = new SeriesCollection();

        public object SeriesCollection(object Index = null) => SeriesHeld;
    }

    public partial class SeriesCollection : ExcelItems<Series> { }

    public partial class Series
    {
        public Trendlines TrendlinesHeld { get; } = new Trendlines();

        public object Trendlines(object Index = null) => TrendlinesHeld;
    }

    public partial class Trendlines : ExcelItems<Trendline> { }

    public partial class Trendline
    {
        public int Period { get; set; } = 2;
        public XlTrendlineType Type { get; set; } = XlTrendlineType.xlLinear;
    }

    public partial class PivotLayout
    {
        public PivotTable PivotTable { get; set; } = new PivotTable();
    }

    public partial class PivotTables : ExcelItems<PivotTable> { }

    public partial class PivotTable
    {
        public PivotFields Fields { get; } = new PivotFields();
        /// <summary>These return object in the interop, used as dynamic by the code.</summary>
        public dynamic DataFields { get; set; } = new PivotFields();
        public dynamic RowFields { get; set; } = new PivotFields();

        /// <summary>The collection when no index is given, else the field of that name.</summary>
        public object PivotFields(object Index = null) => Index == null ? (object)Fields : Fields.Items.First(f => f.Name == Convert.ToString(Index));
    }

    public partial class PivotFields : ExcelItems<PivotField> { }

    public partial class PivotField
    {
        public string Name { get; set; } = "";
        public PivotItems Items { get; } = new PivotItems();

        public object PivotItems(object Index = null) => Items;
    }

    public partial class PivotItems : ExcelItems<PivotItem> { }

    public partial class PivotItem
    {
        public string Name { get; set; } = "";
        public bool Visible { get; set; } = true;
    }

    public partial class Connections : ExcelItems<WorkbookConnection> { }

    public partial class WorkbookConnection
    {
        public string Name { get; set; } = "";
    }

    public partial class Model
    {
        public ModelTables ModelTables { get; } = new ModelTables();
    }

    public partial class ModelTables : ExcelItems<ModelTable> { }

    public partial class ModelTable
    {
        public string Name { get; set; } = "";
        public ModelTableColumns ModelTableColumns { get; } = new ModelTableColumns();
    }

    public partial class ModelTableColumns : ExcelItems<ModelTableColumn> { }

    public partial class ModelTableColumn
    {
        public string Name { get; set; } = "";
    }

    public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140, xlNormal = -4143 }
    public enum XlSaveAction { xlSaveChanges = 1, xlDoNotSaveChanges = 2 }
    public enum XlPasteType { xlPasteAllUsingSourceTheme = 13 }
    public enum XlLink { xlExcelLinks = 1 }
    public enum XlLinkType { xlLinkTypeExcelLinks = 1 }
    public enum XlCommentDisplayMode { xlCommentIndicatorOnly = -1, xlNoIndicator = 0, xlCommentAndIndicator = 1 }
    public enum XlTrendlineType { xlPolynomial = 3, xlPower = 4, xlExponential = 5, xlMovingAvg = 6, xlLinear = -4132, xlLogarithmic = -4133 }
    public enum XlFormControl { xlButtonControl = 0, xlCheckBox = 1, xlDropDown = 2, xlEditBox = 3, xlGroupBox = 4, xlLabel = 5, xlListBox = 6, xlOptionButton = 7, xlScrollBar = 8, xlSpinner = 9 }
}
