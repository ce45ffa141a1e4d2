// Stand-in for the part of Microsoft.Office.Interop.PowerPoint (PowerPoint's interop assembly) that
// LMSOPowerPoint calls: PowerPoint is a host program that can't be had here. Plain types holding what
// is set on them; collections count from 1 as in PowerPoint; only the members that the project calls,
// enums with only the members it names.
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpWindowState
    {
        ppWindowNormal = 1,
        ppWindowMinimized = 2
    }

    public enum PpViewType
    {
    }

    public enum PpMediaType
    {
        ppMediaTypeMovie = 3
    }

    public enum PpSlideLayout
    {
        ppLayoutTitle = 1,
        ppLayoutTitleOnly = 11
    }

    public enum PpParagraphAlignment
    {
    }

    public enum PpEntryEffect
    {
    }

    public enum PpAdvanceMode
    {
    }

    public enum PpTextLevelEffect
    {
    }

    public enum PpPrintColorType
    {
    }

    public enum PpPrintOutputType
    {
    }

    public enum PpPrintHandoutOrder
    {
    }

    public enum PpPrintRangeType
    {
    }

    public enum PpSlideShowPointerType
    {
    }

    public enum MsoAnimEffect
    {
    }

    public enum MsoAnimTriggerType
    {
    }

    public enum XlChartType
    {
    }

    public delegate void EApplication_PresentationOpenEventHandler(Presentation Pres);
    public delegate void EApplication_AfterNewPresentationEventHandler(Presentation Pres);
    public delegate void EApplication_PresentationNewSlideEventHandler(Slide Sld);
    public delegate void EApplication_PresentationBeforeCloseEventHandler(Presentation Pres, ref bool Cancel);
    public delegate void EApplication_PresentationCloseEventHandler(Presentation Pres);
    public delegate void EApplication_PresentationCloseFinalEventHandler(Presentation Pres);

    public partial class Application
    {
        public event EApplication_PresentationOpenEventHandler PresentationOpen;
        public event EApplication_AfterNewPresentationEventHandler AfterNewPresentation;
        public event EApplication_PresentationNewSlideEventHandler PresentationNewSlide;
        public event EApplication_PresentationBeforeCloseEventHandler PresentationBeforeClose;
        public event EApplication_PresentationCloseEventHandler PresentationClose;
        public event EApplication_PresentationCloseFinalEventHandler PresentationCloseFinal;

        public Presentations Presentations { get; set; } = new Presentations();
        public Presentation ActivePresentation { get; set; }
        public int HWND { get; set; }
        public MsoTriState Visible { get; set; }
        public PpWindowState WindowState { get; set; }
        public float Top { get; set; }
        public float Left { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public MsoTriState DisplayGridLines { get; set; }

        public void Activate()
        {
        }

        public void Quit()
        {
        }
    }

    public partial class Presentations : IEnumerable
    {
        public List<Presentation> Items { get; } = new List<Presentation>();

        public int Count => Items.Count;

        public Presentation this[object Index] => Items[(int)Index - 1];

        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        public Presentation Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse, MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            var presentation = new Presentation { FullName = FileName, Name = System.IO.Path.GetFileName(FileName) };
            Items.Add(presentation);
            return presentation;
        }

        public Presentation Add(MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            var presentation = new Presentation();
            Items.Add(presentation);
            return presentation;
        }
    }

    public partial class Presentation
    {
        public string Name { get; set; } = "";
        public string FullName { get; set; } = "";
        public string TemplateName { get; set; } = "";
        public MsoTriState Saved { get; set; }
        public bool Final { get; set; }
        public object BuiltInDocumentProperties { get; set; }
        public Slides Slides { get; set; } = new Slides();
        public Master SlideMaster { get; set; } = new Master();
        public Master HandoutMaster { get; set; } = new Master();
        public SectionProperties SectionProperties { get; set; } = new SectionProperties();
        public SlideShowSettings SlideShowSettings { get; set; } = new SlideShowSettings();
        public SlideShowWindow SlideShowWindow { get; set; }
        public DocumentWindows Windows { get; set; } = new DocumentWindows();
        public PrintOptions PrintOptions { get; set; } = new PrintOptions();

        public void Save()
        {
            Saved = MsoTriState.msoTrue;
        }

        public void SaveAs(string FileName)
        {
            FullName = FileName;
            Saved = MsoTriState.msoTrue;
        }

        public void Close()
        {
        }
    }

    public partial class DocumentWindows
    {
        public int Count => Items.Count;

        public DocumentWindow this[int Index] => Items[Index - 1];
    }

    public partial class DocumentWindow
    {
        public Panes Panes { get; set; } = new Panes();
    }

    public partial class Panes
    {
        public List<Pane> Items { get; } = new List<Pane>();

        public Pane this[int Index] => Items[Index - 1];
    }

    public partial class Pane
    {
        public PpViewType ViewType { get; set; }
    }

    public partial class Master
    {
        public HeadersFooters HeadersFooters { get; set; } = new HeadersFooters();
        public Shapes Shapes { get; set; } = new Shapes();
    }

    public partial class HeadersFooters
    {
        public HeaderFooter Footer { get; set; } = new HeaderFooter();
        public HeaderFooter SlideNumber { get; set; } = new HeaderFooter();
    }

    public partial class HeaderFooter
    {
        public string Text { get; set; } = "";
        public MsoTriState Visible { get; set; }
    }

    public partial class SectionProperties
    {
        public List<string> Names { get; } = new List<string>();

        public int Count => Names.Count;

        public string Name(int sectionIndex) => Names[sectionIndex - 1];
    }

    public partial class SlideShowSettings
    {
        public NamedSlideShows NamedSlideShows { get; set; } = new NamedSlideShows();
    }

    public partial class NamedSlideShows : IEnumerable
    {
        public List<NamedSlideShow> Items { get; } = new List<NamedSlideShow>();

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class NamedSlideShow
    {
        public string Name { get; set; }
    }

    public partial class SlideShowWindow
    {
        public MsoTriState Active { get; set; }
        public MsoTriState IsFullScreen { get; set; }
        public SlideShowView View { get; set; } = new SlideShowView();
    }

    public partial class SlideShowView
    {
        public PpSlideShowPointerType PointerType { get; set; }
    }

    public partial class PrintOptions
    {
        public PpPrintColorType PrintColorType { get; set; }
        public PpPrintOutputType OutputType { get; set; }
        public PpPrintHandoutOrder HandoutOrder { get; set; }
        public PpPrintRangeType RangeType { get; set; }
        public MsoTriState HighQuality { get; set; }
        public MsoTriState FitToPage { get; set; }
    }

    public partial class Slides : IEnumerable
    {
        public List<Slide> Items { get; } = new List<Slide>();

        public Application Application { get; set; }

        public int Count => Items.Count;

        public Slide this[object Index] => Items[(int)Index - 1];

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class Slide
    {
        public string Name { get; set; }
        public int SlideIndex { get; set; }
        public int sectionIndex { get; set; }
        public PpSlideLayout Layout { get; set; }
        public CustomLayout CustomLayout { get; set; } = new CustomLayout();
        public Shapes Shapes { get; set; } = new Shapes();
        public HeadersFooters HeadersFooters { get; set; } = new HeadersFooters();
        public SlideShowTransition SlideShowTransition { get; set; } = new SlideShowTransition();
        public TimeLine TimeLine { get; set; } = new TimeLine();
        public Comments Comments { get; set; } = new Comments();

        public void Copy()
        {
        }
    }

    public partial class CustomLayout
    {
        public string Name { get; set; }
    }

    public partial class SlideShowTransition
    {
        public MsoTriState AdvanceOnTime { get; set; }
        public float AdvanceTime { get; set; }
        public float Duration { get; set; }
        public PpEntryEffect EntryEffect { get; set; }
    }

    public partial class TimeLine
    {
        public Sequence MainSequence { get; set; } = new Sequence();
    }

    public partial class Sequence : IEnumerable
    {
        public List<Effect> Items { get; } = new List<Effect>();

        public int Count => Items.Count;

        public Effect this[int Index] => Items[Index - 1];

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class Effect
    {
        public MsoAnimEffect EffectType { get; set; }
        public string DisplayName { get; set; }
        public Timing Timing { get; set; } = new Timing();
    }

    public partial class Timing
    {
        public float Duration { get; set; }
        public MsoAnimTriggerType TriggerType { get; set; }
    }

    public partial class Comments
    {
        public List<Comment> Items { get; } = new List<Comment>();

        public int Count => Items.Count;

        public Comment this[int Index] => Items[Index - 1];
    }

    public partial class Comment
    {
        public string Text { get; set; }
        public Comments Replies { get; set; } = new Comments();
    }

    public partial class Shapes : IEnumerable
    {
        public List<Shape> Items { get; } = new List<Shape>();

        public int Count => Items.Count;

        public Shape this[object Index] => Items[(int)Index - 1];

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class Shape
    {
        public string Name { get; set; } = "";
        public string AlternativeText { get; set; }
        public MsoShapeType Type { get; set; }
        public MsoAutoShapeType AutoShapeType { get; set; }
        public MsoShapeStyleIndex ShapeStyle { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public float Rotation { get; set; }
        public MsoTriState HasTextFrame { get; set; }
        public TextFrame TextFrame { get; set; } = new TextFrame();
        public TextFrame2 TextFrame2 { get; set; } = new TextFrame2();
        public TextEffectFormat TextEffect { get; set; } = new TextEffectFormat();
        public MsoTriState HasSmartArt { get; set; }
        public SmartArt SmartArt { get; set; }
        public MsoTriState HasTable { get; set; }
        public Table Table { get; set; }
        public MsoTriState HasChart { get; set; }
        public Chart Chart { get; set; }
        public PpMediaType MediaType { get; set; }
        public MediaFormat MediaFormat { get; set; }
        public AnimationSettings AnimationSettings { get; set; } = new AnimationSettings();
        public FillFormat Fill { get; set; } = new FillFormat();
        public LineFormat Line { get; set; } = new LineFormat();
        public ShadowFormat Shadow { get; set; } = new ShadowFormat();
        public SoftEdgeFormat SoftEdge { get; set; } = new SoftEdgeFormat();
        public ThreeDFormat ThreeD { get; set; } = new ThreeDFormat();
    }

    public partial class TextFrame
    {
        public TextRange TextRange { get; set; } = new TextRange();
    }

    public partial class TextRange
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; } = new Font();
        public ParagraphFormat ParagraphFormat { get; set; } = new ParagraphFormat();

        /// <summary>The stand-in has no paragraphs of its own: the range stands for each of them.</summary>
        public TextRange Paragraphs(int Start = -1, int Length = -1) => this;
    }

    public partial class Font
    {
        public float Size { get; set; }
    }

    public partial class ParagraphFormat
    {
        public PpParagraphAlignment Alignment { get; set; }
        public BulletFormat Bullet { get; set; } = new BulletFormat();
    }

    public partial class BulletFormat
    {
        public MsoTriState Visible { get; set; }
    }

    public partial class TextEffectFormat
    {
        public string Text { get; set; } = "";
        public MsoPresetTextEffect PresetTextEffect { get; set; }
    }

    public partial class Table
    {
        public bool FirstRow { get; set; }
        public TableStyle Style { get; set; } = new TableStyle();
        public Rows Rows { get; set; } = new Rows();
        public Columns Columns { get; set; } = new Columns();
    }

    public partial class TableStyle
    {
        public string Name { get; set; }
    }

    public partial class Rows : IEnumerable
    {
        public List<Row> Items { get; } = new List<Row>();

        public int Count => Items.Count;

        public Row this[int Index] => Items[Index - 1];

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class Row
    {
        public CellRange Cells { get; set; } = new CellRange();
    }

    public partial class Columns : IEnumerable
    {
        public List<Column> Items { get; } = new List<Column>();

        public int Count => Items.Count;

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class Column
    {
        public CellRange Cells { get; set; } = new CellRange();
    }

    public partial class CellRange : IEnumerable
    {
        public List<Cell> Items { get; } = new List<Cell>();

        public Cell this[int Index] => Items[Index - 1];

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class Cell
    {
        public Shape Shape { get; set; } = new Shape();
    }

    public partial class Chart
    {
        public XlChartType ChartType { get; set; }
        public ChartData ChartData { get; set; } = new ChartData();

        public dynamic SeriesCollection(object Index = null) => null;
    }

    public partial class ChartData
    {
        public dynamic Workbook { get; set; }
    }

    public partial class MediaFormat
    {
        public float Volume { get; set; }
        public int StartPoint { get; set; }
    }

    public partial class AnimationSettings
    {
        public MsoTriState Animate { get; set; }
        public PpEntryEffect EntryEffect { get; set; }
        public PpAdvanceMode AdvanceMode { get; set; }
        public PpTextLevelEffect TextLevelEffect { get; set; }
    }

    public partial class FillFormat
    {
        public MsoFillType Type { get; set; }
        public ColorFormat ForeColor { get; set; } = new ColorFormat();
        public MsoGradientStyle GradientStyle { get; set; }
        public float GradientAngle { get; set; }
        public float Transparency { get; set; }
        public PictureEffects PictureEffects { get; set; } = new PictureEffects();
    }

    public partial class ColorFormat
    {
        public int RGB { get; set; }
    }

    public partial class LineFormat
    {
        public ColorFormat ForeColor { get; set; } = new ColorFormat();
    }

    public partial class ShadowFormat
    {
        public MsoTriState Visible { get; set; }
    }

    public partial class ThreeDFormat
    {
        public MsoPresetCamera PresetCamera { get; set; }
    }
}
