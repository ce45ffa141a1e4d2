// Stand-in for Microsoft.Office.Core (Office's shared interop types), the part that LMSOWord (003)
// calls: plain types holding what is set on them. Office is a host program that can't run here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public partial class SmartArtNodes : IEnumerable
    {
        public List<SmartArtNode> Items { get; } = new List<SmartArtNode>();
        public int Count => Items.Count;
        public SmartArtNode this[int Index] => Items[Index - 1];
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class SmartArtLayout
    {
        public string Name { get; set; }
    }

    public partial class SmartArtQuickStyle
    {
        public string Name { get; set; }
    }

    public partial class SmartArtColor
    {
        public string Name { get; set; }
    }

    public partial class SmartArtNode
    {
        public int Level { get; set; }
        public TextFrame2 TextFrame2 { get; set; } = new TextFrame2();
        public SmartArtNodes Nodes { get; } = new SmartArtNodes();
    }

    public partial class TextFrame2
    {
        public TextRange2 TextRange { get; set; } = new TextRange2();
    }

    public partial class TextRange2
    {
        public string Text { get; set; }
        public Font2 Font { get; set; } = new Font2();
    }

    public partial class Font2
    {
        public FillFormat Fill { get; set; } = new FillFormat();
    }

    public partial class FillFormat
    {
        public ColorFormat ForeColor { get; set; } = new ColorFormat();
    }

    public partial class ColorFormat
    {
        public int RGB { get; set; }
    }

    public partial class CommandBar
    {
        public bool Visible { get; set; }
    }

    public partial class CommandBarControl
    {
        public int Id { get; set; }
        public void Execute() { }
    }

    public enum MsoAutomationSecurity { msoAutomationSecurityLow = 1, msoAutomationSecurityByUI = 2, msoAutomationSecurityForceDisable = 3 }
    public enum MsoTriState { msoTrue = -1, msoFalse = 0, msoCTrue = 1, msoTriStateToggle = -3, msoTriStateMixed = -2 }
    public enum MsoShapeType { msoShapeTypeMixed = -2, msoAutoShape = 1, msoCallout = 2, msoChart = 3, msoComment = 4, msoFreeform = 5, msoGroup = 6, msoEmbeddedOLEObject = 7, msoFormControl = 8, msoLine = 9, msoLinkedOLEObject = 10, msoLinkedPicture = 11, msoOLEControlObject = 12, msoPicture = 13, msoPlaceholder = 14, msoTextEffect = 15, msoMedia = 16, msoTextBox = 17, msoScriptAnchor = 18, msoTable = 19, msoCanvas = 20, msoDiagram = 21, msoInk = 22, msoInkComment = 23, msoSmartArt = 24 }
}
