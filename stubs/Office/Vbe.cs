// Stand-in for Microsoft.Vbe.Interop, the Visual Basic for Applications extensibility interop assembly: Office is a host program that
// can't be had here. Plain types holding what is set on them, with the members that the project calls.
namespace Microsoft.Vbe.Interop
{
    /// <summary>The enum can't be split between files: the members the project names, with VBA's values.</summary>
    public enum vbext_ProcKind
    {
        vbext_pk_Proc = 0
    }

    public partial class VBComponent
    {
        public CodeModule CodeModule { get; set; } = new CodeModule();
    }

    public partial class CodeModule
    {
        /// <summary>The procedures of the module by name, with the line each starts at.</summary>
        public System.Collections.Generic.Dictionary<string, int> ProcStartLines { get; } = new System.Collections.Generic.Dictionary<string, int>();

        /// <summary>Throws for a procedure the module lacks, as VBA does.</summary>
        public int get_ProcStartLine(string ProcName, vbext_ProcKind ProcKind) => ProcStartLines[ProcName];
    }
}
