// Stand-in for Microsoft.Office.Interop.Word, Word's interop assembly: Office is a host program that
// can't be had here. Plain types holding what is set on them, with the members that the project calls.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>The enum can't be split between files: the members the project names, with Word's values.</summary>
    public enum WdMeasurementUnits
    {
        wdInches = 0,
        wdCentimeters = 1
    }

    /// <summary>The enum can't be split between files: the members the project names, with Word's values.</summary>
    public enum WdFindWrap
    {
        wdFindContinue = 1
    }

    public partial class Application
    {
        public string UserName { get; set; }
        public string UserInitials { get; set; }
        public bool Visible { get; set; }
        public Options Options { get; set; } = new Options();
        public Windows Windows { get; set; } = new Windows();
        public Selection Selection { get; set; }
        public Microsoft.Office.Core.CommandBars CommandBars { get; set; } = new Microsoft.Office.Core.CommandBars();
    }

    public partial class Options
    {
        public WdMeasurementUnits MeasurementUnit { get; set; }
    }

    public partial class Document
    {
        public Application Application { get; set; }
        public Styles Styles { get; set; } = new Styles();
    }

    public partial class Styles : System.Collections.IEnumerable
    {
        public System.Collections.Generic.List<Style> Items { get; } = new System.Collections.Generic.List<Style>();

        public System.Collections.IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class Style
    {
        public string NameLocal { get; set; }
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

    public partial class Dialog
    {
    }

    public partial class Selection
    {
        public Find Find { get; set; } = new Find();
    }

    public partial class Find
    {
        public string Text { get; set; }
        public Replacement Replacement { get; set; } = new Replacement();
        public bool Forward { get; set; }
        public WdFindWrap Wrap { get; set; }
        public bool Format { get; set; }
        public bool MatchCase { get; set; }
        public bool MatchWholeWord { get; set; }
        public bool MatchWildcards { get; set; }
        public bool MatchSoundsLike { get; set; }
        public bool MatchAllWordForms { get; set; }

        public void ClearFormatting()
        {
        }

        /// <summary>There is no document text here: the search finds nothing.</summary>
        public bool Execute() => false;
    }

    public partial class Replacement
    {
        public string Text { get; set; }

        public void ClearFormatting()
        {
        }
    }
}
