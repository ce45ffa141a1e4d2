// Stand-in for Microsoft.Office.Interop.Word, Word's interop assembly: Office is a host program that
// can't be had here. The members that 003's LMSOOutlook calls on a message's Word editor
// (Inspector.WordEditor); plain types holding what is set on them.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>The enum can't be split between files: the members the project names, with Word's values.</summary>
    public enum WdInlineShapeType
    {
        wdInlineShapePicture = 3,
        wdInlineShapeLinkedPicture = 4
    }

    public partial class Document
    {
        public Range Content { get; set; } = new Range();
        public Hyperlinks Hyperlinks { get; set; } = new Hyperlinks();
        public InlineShapes InlineShapes { get; set; } = new InlineShapes();
        public Shapes Shapes { get; set; } = new Shapes();

        /// <summary>The same Content range: its Font stands for the text between Start and End.</summary>
        public Range Range(ref object Start, ref object End) => Content;
    }

    public partial class Range
    {
        public string Text { get; set; }
        public Font Font { get; set; } = new Font();
        public Hyperlinks Hyperlinks { get; set; } = new Hyperlinks();
    }

    public partial class Font
    {
        /// <summary>-1 is true, as in Word.</summary>
        public int Bold { get; set; }
        public int ColorIndex { get; set; }
    }

    public partial class Hyperlinks : System.Collections.IEnumerable
    {
        public System.Collections.Generic.List<Hyperlink> Items { get; } = new System.Collections.Generic.List<Hyperlink>();

        public int Count => Items.Count;

        public System.Collections.IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class Hyperlink
    {
        public string Address { get; set; }
    }

    public partial class InlineShapes : System.Collections.IEnumerable
    {
        public System.Collections.Generic.List<InlineShape> Items { get; } = new System.Collections.Generic.List<InlineShape>();

        public System.Collections.IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class InlineShape
    {
        public WdInlineShapeType Type { get; set; }
    }

    public partial class Shapes : System.Collections.IEnumerable
    {
        public System.Collections.Generic.List<Shape> Items { get; } = new System.Collections.Generic.List<Shape>();

        public System.Collections.IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class Shape
    {
        public Microsoft.Office.Core.MsoShapeType Type { get; set; }
    }

    public partial class Find
    {
        /// <summary>What set_Style was given (a property named Style would take the name set_Style).</summary>
        public object AppliedStyle { get; private set; }

        public void set_Style(object prop)
        {
            AppliedStyle = prop;
        }
    }
}
