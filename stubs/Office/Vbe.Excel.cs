// Stand-in for Microsoft.Vbe.Interop (the VBA editor's interop types), the part that LMSOExcel (003)
// calls: plain types holding what is set on them. Office is a host program that can't run here.
using System;
using System.Linq;

namespace Microsoft.Vbe.Interop
{
    public partial class CodeModule
    {
        private string[] CodeLines => Code.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);

        public int CountOfLines => Code.Length == 0 ? 0 : CodeLines.Length;

        /// <summary>Count lines from StartLine (1-based), as VBA's Lines gives them.</summary>
        public string this[int StartLine, int Count] => string.Join("\r\n", CodeLines.Skip(StartLine - 1).Take(Count));
    }
}
