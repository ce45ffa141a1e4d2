// Stand-in for Microsoft.Vbe.Interop (the VBA editor's interop types), the part that LMSOWord (003)
// calls: plain types holding what is set on them. Office is a host program that can't run here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Vbe.Interop
{
    public partial class VBProject
    {
        public string Name { get; set; }
        public VBComponents VBComponents { get; } = new VBComponents();
    }

    public partial class VBComponents : IEnumerable
    {
        public List<VBComponent> Items { get; } = new List<VBComponent>();
        public int Count => Items.Count;
        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        public VBComponent Add(vbext_ComponentType ComponentType)
        {
            var component = new VBComponent { Type = ComponentType, Name = "Module" + (Items.Count + 1) };
            Items.Add(component);
            return component;
        }

        public void Remove(VBComponent VBComponent) => Items.Remove(VBComponent);
    }

    public partial class VBComponent
    {
        public string Name { get; set; }
        public vbext_ComponentType Type { get; set; }

        /// <summary>Writes the module's code to the file, as the editor's export does.</summary>
        public void Export(string FileName) => System.IO.File.WriteAllText(FileName, CodeModule.Code);
    }

    public partial class CodeModule
    {
        /// <summary>The module's text.</summary>
        public string Code { get; set; } = "";

        public void AddFromString(string String) => Code += String;
        public void InsertLines(int Line, string String) => Code += String;
        public void DeleteLines(int StartLine, int Count = 1) { }
        public int get_ProcCountLines(string ProcName, vbext_ProcKind ProcKind) => 0;
    }

    public enum vbext_ComponentType { vbext_ct_StdModule = 1, vbext_ct_ClassModule = 2, vbext_ct_MSForm = 3, vbext_ct_ActiveXDesigner = 11, vbext_ct_Document = 100 }
}
