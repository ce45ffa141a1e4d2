// Stand-in for the part of Microsoft.Office.Core (Office's shared interop assembly, office.dll) that
// LMSOPowerPoint calls: Office is a host program that can't be had here. Plain types holding what is
// set on them; only the members that the project calls, enums with only the members it names.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum MsoPictureEffectType
    {
        msoEffectBackgroundRemoval = 1
    }

    public enum MsoGradientStyle
    {
        msoGradientMixed = -2
    }

    public enum MsoFillType
    {
        msoFillSolid = 1
    }

    public enum MsoPresetTextEffect
    {
    }

    public enum MsoSoftEdgeType
    {
    }

    public enum MsoPresetCamera
    {
    }

    public enum MsoShapeStyleIndex
    {
    }

    public partial class CommandBars
    {
        public void ExecuteMso(string idMso)
        {
        }
    }

    public partial class SmartArt
    {
        public SmartArtLayout Layout { get; set; } = new SmartArtLayout();
        public SmartArtQuickStyle QuickStyle { get; set; } = new SmartArtQuickStyle();
        public SmartArtColor Color { get; set; } = new SmartArtColor();
        public SmartArtNodes Nodes { get; set; } = new SmartArtNodes();
    }

    public partial class TextFrame2
    {
        public TextColumn2 Column { get; set; } = new TextColumn2();
    }

    public partial class TextColumn2
    {
        public int Number { get; set; }
    }

    public partial class PictureEffects : IEnumerable
    {
        public List<PictureEffect> Items { get; } = new List<PictureEffect>();

        public int Count => Items.Count;

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class PictureEffect
    {
        public MsoPictureEffectType Type { get; set; }
    }

    public partial class SoftEdgeFormat
    {
        public MsoSoftEdgeType Type { get; set; }
    }
}
