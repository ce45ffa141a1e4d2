// Stand-in for Microsoft.Office.Core, Office's shared interop assembly: Office is a host program that
// can't be had here. What 003's LMSOOutlook names.
namespace Microsoft.Office.Core
{
    /// <summary>The enum can't be split between files: the members the project names, with Office's values.</summary>
    public enum MsoShapeType
    {
        msoEmbeddedOLEObject = 7,
        msoLinkedPicture = 11,
        msoPicture = 13,
        msoMedia = 16,
        msoTextBox = 17
    }
}
