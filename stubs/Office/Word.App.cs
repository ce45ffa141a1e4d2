// Stand-in for Microsoft.Office.Interop.Word (Word's interop assembly), the part that LMSOWord
// (003) calls: plain types holding what is set on them. Word is a host program that can't run here.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>A Word collection: 1-based, enumerable, holding what is put in Items.</summary>
    public abstract partial class WordItems<T> : IEnumerable
    {
        public List<T> Items { get; } = new List<T>();
        public int Count => Items.Count;
        public T this[int Index] => Items[Index - 1];
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public delegate void ApplicationEvents4_DocumentOpenEventHandler(Document Doc);
    public delegate void ApplicationEvents4_NewDocumentEventHandler(Document Doc);
    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);
    public delegate void ApplicationEvents4_DocumentBeforePrintEventHandler(Document Doc, ref bool Cancel);
    public delegate void ApplicationEvents4_WindowSelectionChangeEventHandler(Selection Sel);
    public delegate void ApplicationEvents4_WindowBeforeDoubleClickEventHandler(Selection Sel, ref bool Cancel);
    public delegate void DocumentEvents2_BuildingBlockInsertEventHandler(Range Range, string Name, string Category, string BlockType, string Template);

    /// <summary>Word's application events; NewDocument is reached through this interface, as in Word.</summary>
    public partial interface ApplicationEvents4_Event
    {
        event ApplicationEvents4_NewDocumentEventHandler NewDocument;
    }

    /// <summary>Word's application methods; a class here, so that Application can carry its own name.</summary>
    public abstract partial class _Application
    {
        public Application Application => (Application)this;
    }

    public partial class Application : _Application, ApplicationEvents4_Event
    {
        public event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;
        public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        public event ApplicationEvents4_DocumentBeforePrintEventHandler DocumentBeforePrint;
        public event ApplicationEvents4_WindowSelectionChangeEventHandler WindowSelectionChange;
        public event ApplicationEvents4_WindowBeforeDoubleClickEventHandler WindowBeforeDoubleClick;
        event ApplicationEvents4_NewDocumentEventHandler ApplicationEvents4_Event.NewDocument { add { newDocument += value; } remove { newDocument -= value; } }
        private ApplicationEvents4_NewDocumentEventHandler newDocument;

        public Documents Documents { get; } = new Documents();
        public Document ActiveDocument { get; set; }
        public Templates Templates { get; } = new Templates();
        public MsoAutomationSecurity AutomationSecurity { get; set; }
        public WdAlertLevel DisplayAlerts { get; set; }
        public bool DisplayRecentFiles { get; set; }
        public WdWindowState WindowState { get; set; }
        public string Caption { get; set; }
        public string Version { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public void Activate() { }
        public void Quit(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null) { }
        public void Resize(int Width, int Height) { this.Width = Width; this.Height = Height; }

        // Word's conversions: 72 points an inch, 2.54 centimetres an inch, 12 points a line, 96 pixels an inch.
        public float InchesToPoints(float Inches) => Inches * 72f;
        public float CentimetersToPoints(float Centimeters) => Centimeters * 72f / 2.54f;
        public float PointsToInches(float Points) => Points / 72f;
        public float PointsToCentimeters(float Points) => Points * 2.54f / 72f;
        public float LinesToPoints(float Lines) => Lines * 12f;
        public float PixelsToPoints(float Pixels, object fVertical = null) => Pixels * 72f / 96f;
    }

    public partial class Options
    {
        public int SaveInterval { get; set; }
    }

    public partial class Documents : WordItems<Document>
    {
        public Document Open(object FileName, object ConfirmConversions = null, object ReadOnly = null, object AddToRecentFiles = null,
            object PasswordDocument = null, object PasswordTemplate = null, object Revert = null, object WritePasswordDocument = null,
            object WritePasswordTemplate = null, object Format = null, object Encoding = null, object Visible = null,
            object OpenAndRepair = null, object DocumentDirection = null, object NoEncodingDialog = null, object XMLTransform = null)
        {
            var doc = new Document { FullName = (string)FileName, Name = System.IO.Path.GetFileName((string)FileName) };
            Items.Add(doc);
            return doc;
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
            => Open(FileName);

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            var doc = new Document();
            Items.Add(doc);
            return doc;
        }
    }

    /// <summary>The document's methods, as Word declares them apart from its events.</summary>
    public partial interface _Document
    {
        void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null);
    }

    public partial class Document : _Document
    {
        public event DocumentEvents2_BuildingBlockInsertEventHandler BuildingBlockInsert;

        public string FullName { get; set; }
        public string Name { get; set; }
        public bool Saved { get; set; }
        public bool WriteReserved { get; set; }
        public string WordOpenXML { get; set; }
        public WdProtectionType ProtectionType { get; set; }
        public object AttachedTemplate { get; set; }
        public Window ActiveWindow { get; set; } = new Window();
        public Windows Windows { get; } = new Windows();
        public Paragraphs Paragraphs { get; } = new Paragraphs();
        public ListParagraphs ListParagraphs { get; } = new ListParagraphs();
        public Lists Lists { get; } = new Lists();
        public Sections Sections { get; } = new Sections();
        public Shapes Shapes { get; } = new Shapes();
        public InlineShapes InlineShapes { get; } = new InlineShapes();
        public Tables Tables { get; } = new Tables();
        public Comments Comments { get; } = new Comments();
        public Revisions Revisions { get; } = new Revisions();
        public Hyperlinks Hyperlinks { get; } = new Hyperlinks();
        public Footnotes Footnotes { get; } = new Footnotes();
        public Bookmarks Bookmarks { get; } = new Bookmarks();
        public PageSetup PageSetup { get; } = new PageSetup();
        public Range Content { get; set; } = new Range();
        public Shape Background { get; set; } = new Shape();
        public CommandBars CommandBars { get; } = new CommandBars();
        public dynamic BuiltInDocumentProperties { get; set; }
        public Microsoft.Vbe.Interop.VBProject VBProject { get; set; }

        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null) { }
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
        public void Save() => Saved = true;
        public void SaveAs2(object FileName = null) { FullName = (string)FileName; Name = System.IO.Path.GetFileName(FullName); Saved = true; }
        public Range Range(object Start = null, object End = null) => Content;
        public Range Range(ref object Start, ref object End) => Content;
    }

    public partial class Window
    {
        public View View { get; set; } = new View();
        public bool Visible { get; set; }
    }

    public partial class Templates : WordItems<Template> { }

    public partial class Template
    {
        public string Name { get; set; }
        public Microsoft.Vbe.Interop.VBProject VBProject { get; set; }
    }

    public partial class Selection
    {
        public WdSelectionType Type { get; set; }
        public InlineShapes InlineShapes { get; } = new InlineShapes();
        public ShapeRange ShapeRange { get; set; }
        public Range Range { get; set; }
        public Comments Comments { get; } = new Comments();
    }

    public partial class View
    {
        public RevisionsFilter RevisionsFilter { get; set; } = new RevisionsFilter();
    }

    public partial class RevisionsFilter
    {
        public WdRevisionsMarkup Markup { get; set; }
    }

    public partial class Range
    {
        public string Text { get; set; }
        public int Bold { get; set; }
        public WdUnderline Underline { get; set; }
        public Range FormattedText => this;
        public Words Words { get; } = new Words();
        public ShapeRange ShapeRange { get; set; } = new ShapeRange();
        public ListFormat ListFormat { get; set; } = new ListFormat();
        public Font Font { get; set; } = new Font();
        public SynonymInfo SynonymInfo { get; set; } = new SynonymInfo();
        public Paragraphs Paragraphs { get; } = new Paragraphs();
        public InlineShapes InlineShapes { get; } = new InlineShapes();
        public Hyperlinks Hyperlinks { get; } = new Hyperlinks();
        public Characters Characters { get; } = new Characters();

        public void Copy() { }
        public void PasteAndFormat(WdRecoveryType Type) { }
    }

    public partial class SynonymInfo
    {
        public string Word { get; set; }
    }

    public partial class Characters : WordItems<Range> { }
    public partial class Words : WordItems<Range> { }

    public partial class ListFormat
    {
        public WdListType ListType { get; set; }
        public int ListLevelNumber { get; set; }
        public ListTemplate ListTemplate { get; set; } = new ListTemplate();
    }

    public partial class ListTemplate
    {
        public ListLevels ListLevels { get; } = new ListLevels();
    }

    public partial class ListLevels : WordItems<ListLevel> { }

    public partial class ListLevel
    {
        public InlineShape PictureBullet { get; set; }
    }

    public partial class Font
    {
        public string Name { get; set; }
        public WdColor Color { get; set; }
        public int Bold { get; set; }
        public int Italic { get; set; }
        public float Size { get; set; }
    }

    public partial class Paragraphs : WordItems<Paragraph>
    {
        public WdParagraphAlignment Alignment { get; set; }
    }
    public partial class ListParagraphs : WordItems<Paragraph> { }

    public partial class Paragraph
    {
        public Range Range { get; set; } = new Range();
        private object style;
        public WdParagraphAlignment Alignment { get; set; }
        public float FirstLineIndent { get; set; }
        public float LeftIndent { get; set; }
        public float LineSpacing { get; set; }
        public float SpaceBefore { get; set; }
        public ParagraphFormat Format { get; set; } = new ParagraphFormat();
        public TabStops TabStops { get; } = new TabStops();
        public object get_Style() => style;
        public void set_Style(ref object prop) => style = prop;
    }

    public partial class ParagraphFormat
    {
        public float FirstLineIndent { get; set; }
        public float LineSpacing { get; set; }
        public float SpaceAfter { get; set; }
    }

    public partial class TabStops : WordItems<TabStop> { }

    public partial class TabStop
    {
        public WdTabAlignment Alignment { get; set; }
    }


    public partial class Lists : WordItems<List> { }
    public partial class List
    {
        public Range Range { get; set; } = new Range();
        public ListParagraphs ListParagraphs { get; } = new ListParagraphs();
    }
    public partial class Sections : WordItems<Section> { }
    public partial class Section
    {
        public Range Range { get; set; } = new Range();
        public PageSetup PageSetup { get; } = new PageSetup();
        public HeadersFooters Footers { get; } = new HeadersFooters();
    }

    public partial class HeadersFooters : IEnumerable
    {
        public Dictionary<WdHeaderFooterIndex, HeaderFooter> Items { get; } = new Dictionary<WdHeaderFooterIndex, HeaderFooter>();
        public HeaderFooter this[WdHeaderFooterIndex Index] => Items.TryGetValue(Index, out var footer) ? footer : Items[Index] = new HeaderFooter();
        public IEnumerator GetEnumerator() => Items.Values.GetEnumerator();
    }

    public partial class HeaderFooter
    {
        public Range Range { get; set; } = new Range();
        public PageNumbers PageNumbers { get; } = new PageNumbers();
        public Shapes Shapes { get; } = new Shapes();
    }

    public partial class PageNumbers : WordItems<PageNumber> { }
    public partial class PageNumber { }

    public partial class PageSetup
    {
        public float PageWidth { get; set; }
        public float PageHeight { get; set; }
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
        public float FooterDistance { get; set; }
        public TextColumns TextColumns { get; } = new TextColumns();
    }

    public partial class TextColumns : WordItems<TextColumn>
    {
        public int LineBetween { get; set; }
    }

    public partial class TextColumn { }

    public partial class Shapes : WordItems<Shape> { }
    public partial class Shape
    {
        public MsoShapeType Type { get; set; }
        public string Title { get; set; }
        public string AlternativeText { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Height { get; set; }
        public FillFormat Fill { get; set; } = new FillFormat();
        public LineFormat Line { get; set; } = new LineFormat();
        public ShadowFormat Shadow { get; set; } = new ShadowFormat();
        public WrapFormat WrapFormat { get; set; } = new WrapFormat();
        public TextFrame TextFrame { get; set; } = new TextFrame();
        public GroupShapes GroupItems { get; } = new GroupShapes();
    }

    public partial class GroupShapes : WordItems<Shape> { }

    public partial class ShapeRange : WordItems<Shape>
    {
        public string Title { get; set; }
    }

    public partial class FillFormat
    {
        public ColorFormat ForeColor { get; set; } = new ColorFormat();
    }

    public partial class ColorFormat
    {
        public WdThemeColorIndex ObjectThemeColor { get; set; }
    }

    public partial class LineFormat
    {
        public MsoTriState Visible { get; set; }
    }

    public partial class ShadowFormat
    {
        public float Transparency { get; set; }
        public float Size { get; set; }
        public float Blur { get; set; }
        public float OffsetX { get; set; }
        public float OffsetY { get; set; }
    }

    public partial class WrapFormat
    {
        public WdWrapType Type { get; set; }
    }

    public partial class TextFrame
    {
        public Range TextRange { get; set; } = new Range();
        public Range ContainingRange { get; set; } = new Range();
    }

    public partial class InlineShapes : WordItems<InlineShape> { }
    public partial class InlineShape
    {
        public WdInlineShapeType Type { get; set; }
        public string Title { get; set; }
        public Range Range { get; set; } = new Range();
        public float Width { get; set; }
        public float Height { get; set; }
        public MsoTriState HasSmartArt { get; set; }
        public SmartArt SmartArt { get; set; }
    }

    public partial class SmartArt
    {
        public SmartArtLayout Layout { get; set; } = new SmartArtLayout();
        public SmartArtQuickStyle QuickStyle { get; set; } = new SmartArtQuickStyle();
        public SmartArtColor Color { get; set; } = new SmartArtColor();
        public SmartArtNodes Nodes { get; } = new SmartArtNodes();
    }

    public partial class Tables : WordItems<Table> { }
    public partial class Table
    {
        private object style;
        public Rows Rows { get; } = new Rows();
        public Columns Columns { get; } = new Columns();
        public object get_Style() => style;
        public void set_Style(ref object prop) => style = prop;

        public Cell Cell(int Row, int Column) => Rows[Row].Cells[Column];
    }

    public partial class Rows : WordItems<Row> { }

    public partial class Row
    {
        public Range Range { get; set; } = new Range();
        public Cells Cells { get; } = new Cells();
    }

    public partial class Columns : WordItems<Column>
    {
        public float Width { get; set; }
        public WdPreferredWidthType PreferredWidthType { get; set; }
    }

    public partial class Column
    {
        public Cells Cells { get; } = new Cells();
    }

    public partial class Cells : WordItems<Cell> { }

    public partial class Cell
    {
        public Range Range { get; set; } = new Range();
        public WdCellVerticalAlignment VerticalAlignment { get; set; }
        public float TopPadding { get; set; }
        public float BottomPadding { get; set; }
    }

    public partial class Comments : WordItems<Comment> { }

    public partial class Comment
    {
        public Range Range { get; set; } = new Range();
        public Range Scope { get; set; } = new Range();
        public Comment Ancestor { get; set; }
    }

    public partial class Revisions : WordItems<Revision> { }

    public partial class Revision
    {
        public WdRevisionType Type { get; set; }
        public Range Range { get; set; } = new Range();
    }

    public partial class Footnotes : WordItems<Footnote> { }

    public partial class Footnote
    {
        public Range Range { get; set; } = new Range();
    }

    public partial class Bookmarks : WordItems<Bookmark> { }

    public partial class Bookmark
    {
        public string Name { get; set; }
    }

    public partial class Hyperlinks : WordItems<Hyperlink>
    {
        public Hyperlink Add(object Anchor, object Address = null, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null, object Target = null)
        {
            var link = new Hyperlink { Address = Address as string, Name = TextToDisplay as string };
            Items.Add(link);
            return link;
        }
    }

    public partial class Hyperlink
    {
        public string Name { get; set; }
        public string Address { get; set; }
    }

    public enum WdWindowState { wdWindowStateNormal = 0, wdWindowStateMaximize = 1, wdWindowStateMinimize = 2 }
    public enum WdAlertLevel { wdAlertsNone = 0, wdAlertsMessageBox = -2, wdAlertsAll = -1 }
    public enum WdSaveOptions { wdDoNotSaveChanges = 0, wdPromptToSaveChanges = -2, wdSaveChanges = -1 }
    public enum WdProtectionType { wdNoProtection = -1, wdAllowOnlyRevisions = 0, wdAllowOnlyComments = 1, wdAllowOnlyFormFields = 2, wdAllowOnlyReading = 3 }
    public enum WdSelectionType { wdNoSelection = 0, wdSelectionIP = 1, wdSelectionNormal = 2, wdSelectionFrame = 3, wdSelectionColumn = 4, wdSelectionRow = 5, wdSelectionBlock = 6, wdSelectionInlineShape = 7, wdSelectionShape = 8 }
    public enum WdInlineShapeType { wdInlineShapeEmbeddedOLEObject = 1, wdInlineShapeLinkedOLEObject = 2, wdInlineShapePicture = 3, wdInlineShapeLinkedPicture = 4, wdInlineShapeOLEControlObject = 5, wdInlineShapeHorizontalLine = 6, wdInlineShapePictureHorizontalLine = 7, wdInlineShapeLinkedPictureHorizontalLine = 8, wdInlineShapePictureBullet = 9, wdInlineShapeScriptAnchor = 10, wdInlineShapeOWSAnchor = 11, wdInlineShapeChart = 12, wdInlineShapeDiagram = 13, wdInlineShapeLockedCanvas = 14, wdInlineShapeSmartArt = 15, wdInlineShapeWebVideo = 16 }
    public enum WdHeaderFooterIndex { wdHeaderFooterPrimary = 1, wdHeaderFooterFirstPage = 2, wdHeaderFooterEvenPages = 3 }
    public enum WdUnderline { wdUnderlineNone = 0, wdUnderlineSingle = 1, wdUnderlineWords = 2, wdUnderlineDouble = 3, wdUnderlineDotted = 4, wdUnderlineThick = 6, wdUnderlineDash = 7, wdUnderlineDotDash = 9, wdUnderlineDotDotDash = 10, wdUnderlineWavy = 11 }
    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2, wdAlignParagraphJustify = 3, wdAlignParagraphDistribute = 4, wdAlignParagraphJustifyMed = 5, wdAlignParagraphJustifyHi = 7, wdAlignParagraphJustifyLow = 8, wdAlignParagraphThaiJustify = 9 }
    public enum WdTabAlignment { wdAlignTabLeft = 0, wdAlignTabCenter = 1, wdAlignTabRight = 2, wdAlignTabDecimal = 3, wdAlignTabBar = 4, wdAlignTabList = 6 }
    public enum WdPreferredWidthType { wdPreferredWidthAuto = 1, wdPreferredWidthPercent = 2, wdPreferredWidthPoints = 3 }
    public enum WdCellVerticalAlignment { wdCellAlignVerticalTop = 0, wdCellAlignVerticalCenter = 1, wdCellAlignVerticalBottom = 3 }
    public enum WdWrapType { wdWrapSquare = 0, wdWrapTight = 1, wdWrapThrough = 2, wdWrapFront = 3, wdWrapTopBottom = 4, wdWrapBehind = 5, wdWrapInline = 7 }
    public enum WdRevisionType { wdNoRevision = 0, wdRevisionInsert = 1, wdRevisionDelete = 2, wdRevisionProperty = 3, wdRevisionParagraphNumber = 4, wdRevisionDisplayField = 5, wdRevisionReconcile = 6, wdRevisionConflict = 7, wdRevisionStyle = 8, wdRevisionReplace = 9, wdRevisionParagraphProperty = 10, wdRevisionTableProperty = 11, wdRevisionSectionProperty = 12, wdRevisionStyleDefinition = 13, wdRevisionMovedFrom = 14, wdRevisionMovedTo = 15, wdRevisionCellInsertion = 16, wdRevisionCellDeletion = 17, wdRevisionCellMerge = 18, wdRevisionCellSplit = 19, wdRevisionConflictInsert = 20, wdRevisionConflictDelete = 21 }
    public enum WdRevisionsMarkup { wdRevisionsMarkupNone = 0, wdRevisionsMarkupSimple = 1, wdRevisionsMarkupAll = 2 }
    public enum WdListType { wdListNoNumbering = 0, wdListListNumOnly = 1, wdListBullet = 2, wdListSimpleNumbering = 3, wdListOutlineNumbering = 4, wdListMixedNumbering = 5, wdListPictureBullet = 6 }
    public enum WdThemeColorIndex { wdNotThemeColor = -1, wdThemeColorMainDark1 = 0, wdThemeColorMainLight1 = 1, wdThemeColorMainDark2 = 2, wdThemeColorMainLight2 = 3, wdThemeColorAccent1 = 4, wdThemeColorAccent2 = 5, wdThemeColorAccent3 = 6, wdThemeColorAccent4 = 7, wdThemeColorAccent5 = 8, wdThemeColorAccent6 = 9, wdThemeColorHyperlink = 10, wdThemeColorHyperlinkFollowed = 11, wdThemeColorBackground1 = 12, wdThemeColorText1 = 13, wdThemeColorBackground2 = 14, wdThemeColorText2 = 15 }
    public enum WdRecoveryType { wdPasteDefault = 0, wdSingleCellText = 5, wdSingleCellTable = 6, wdListContinueNumbering = 7, wdListRestartNumbering = 8, wdTableAppendTable = 10, wdTableInsertAsRows = 11, wdTableOriginalFormatting = 12, wdChartPicture = 13, wdChart = 14, wdChartLinked = 15, wdFormatOriginalFormatting = 16, wdUseDestinationStylesRecovery = 19, wdFormatSurroundingFormattingWithEmphasis = 20, wdFormatPlainText = 22, wdTableOverwriteCells = 23, wdListCombineWithExistingList = 24, wdListDontMerge = 25 }
    public enum WdColor { wdColorAutomatic = -16777216, wdColorBlack = 0 }
}
