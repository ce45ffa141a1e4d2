// Stand-in for Microsoft.Office.Interop.Word, Word's interop assembly: Office is a host program that
// can't be had here. The members that 003's LMSOOutlook calls on a message's Word editor
// (Inspector.WordEditor); plain types holding what is set on them.
namespace Microsoft.Office.Interop.Word
{
    // Document, Range, Font, Hyperlinks, InlineShapes and Shapes stand in Word.App.cs.
    public partial class Font
    {
        public int ColorIndex { get; set; }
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
