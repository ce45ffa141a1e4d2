// Stand-in for Microsoft.Office.Core (Office's shared interop types), the part that LMSOExcel (003)
// calls: plain types holding what is set on them. Office is a host program that can't run here.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Core
{
    public partial class COMAddIns : IEnumerable
    {
        public List<COMAddIn> Items { get; } = new List<COMAddIn>();
        public int Count => Items.Count;
        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        /// <summary>By position (1-based) or by ProgId; a missing add-in throws, as in Office.</summary>
        public COMAddIn Item(ref object Index)
        {
            object Key = Index;
            return Key is int i ? Items[i - 1] : Items.First(a => a.ProgId == (string)Key);
        }
    }

    public partial class COMAddIn
    {
        public string ProgId { get; set; } = "";
        public string Description { get; set; } = "";
        public bool Connect { get; set; }
    }

    public partial class OfficeTheme
    {
        public ThemeFontScheme ThemeFontScheme { get; } = new ThemeFontScheme();
    }

    public partial class ThemeFontScheme
    {
        public ThemeFonts MajorFont { get; } = new ThemeFonts();
        public ThemeFonts MinorFont { get; } = new ThemeFonts();
    }

    /// <summary>The fonts of a theme, one for each script.</summary>
    public partial class ThemeFonts : IEnumerable
    {
        public List<ThemeFont> Items { get; } = new List<ThemeFont>();
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class ThemeFont
    {
        public string Name { get; set; } = "";
    }

    /// <summary>The enum can't be split between files: some of Office's members, with Office's values.</summary>
    public enum MsoAutoShapeType { msoShapeMixed = -2, msoShapeRectangle = 1, msoShapeParallelogram = 2, msoShapeTrapezoid = 3, msoShapeDiamond = 4, msoShapeRoundedRectangle = 5, msoShapeOctagon = 6, msoShapeIsoscelesTriangle = 7, msoShapeRightTriangle = 8, msoShapeOval = 9 }
}
