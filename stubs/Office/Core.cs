// Stand-in for Microsoft.Office.Core, Microsoft Office's shared type library (office.dll): Office is a host program that
// can't be had here. Plain types holding what is set on them, with the members that the project calls.
namespace Microsoft.Office.Core
{
    public partial class CommandBars
    {
        public System.Collections.Generic.Dictionary<object, CommandBar> Items { get; } = new System.Collections.Generic.Dictionary<object, CommandBar>();

        public CommandBar this[object Index] => Items[Index];
    }

    public partial class CommandBar
    {
        public CommandBarControls Controls { get; set; } = new CommandBarControls();
    }

    public partial class CommandBarControls : System.Collections.IEnumerable
    {
        /// <summary>1-based, as in Office.</summary>
        public System.Collections.Generic.List<CommandBarControl> Items { get; } = new System.Collections.Generic.List<CommandBarControl>();

        /// <summary>Returns object, used as dynamic by the code (a control's own default member is indexed).</summary>
        public dynamic this[object Index] => Items[(int)Index - 1];

        public System.Collections.IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class CommandBarControl
    {
        public int accChildCount { get; set; }
    }

    public partial class CommandBarComboBox : CommandBarControl
    {
        /// <summary>The entries of the list, 1-based as in Office.</summary>
        public System.Collections.Generic.List<string> List { get; } = new System.Collections.Generic.List<string>();

        public string this[int Index] => List[Index - 1];
    }
}
