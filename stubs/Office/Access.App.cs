// Stand-in for Microsoft.Office.Interop.Access (Access's interop assembly), the part that LMSOAccess (003)
// calls: plain types holding what is set on them. Access is a host program that can't run here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Access
{
    /// <summary>An Access collection: enumerable, holding what is put in Items.</summary>
    public abstract partial class AccessItems<T> : IEnumerable
    {
        public List<T> Items { get; } = new List<T>();
        public int Count => Items.Count;
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class Application
    {
        /// <summary>The open forms and reports.</summary>
        public Forms Forms { get; } = new Forms();
        public Reports Reports { get; } = new Reports();
        public CurrentProject CurrentProject { get; } = new CurrentProject();
        public CurrentData CurrentData { get; } = new CurrentData();
        public DoCmd DoCmd { get; } = new DoCmd();
        public Microsoft.Office.Core.CommandBars CommandBars { get; } = new Microsoft.Office.Core.CommandBars();
        public bool UserControl { get; set; }
        /// <summary>The database opened by OpenCurrentDatabase; null while none is open.</summary>
        public Microsoft.Office.Interop.Access.Dao.Database Database { get; set; }
        /// <summary>The options set through SetOption.</summary>
        public Dictionary<string, object> Options { get; } = new Dictionary<string, object>();

        public Microsoft.Office.Interop.Access.Dao.Database CurrentDb() => Database;

        public void OpenCurrentDatabase(string filepath, bool Exclusive = false, string bstrPassword = "")
        {
            Database = new Microsoft.Office.Interop.Access.Dao.Database { Name = filepath };
            CurrentProject.FullName = filepath;
            CurrentProject.Name = System.IO.Path.GetFileName(filepath);
        }

        public void SetOption(string OptionName, object Setting) => Options[OptionName] = Setting;
        public void Quit(AcQuitOption Option = AcQuitOption.acQuitSaveAll) { }
    }

    public partial class CurrentProject
    {
        public string Name { get; set; } = "";
        public string FullName { get; set; } = "";
        public AllObjects AllForms { get; } = new AllObjects();
    }

    public partial class CurrentData
    {
        public AllObjects AllQueries { get; } = new AllObjects();
    }

    public partial class AllObjects
    {
        public Dictionary<string, AccessObject> Items { get; } = new Dictionary<string, AccessObject>();

        /// <summary>A missing object throws, as in Access.</summary>
        public AccessObject this[object var] => Items[Convert.ToString(var)];
    }

    public partial class AccessObject
    {
        public bool IsLoaded { get; set; }
    }

    public partial class DoCmd
    {
        public void OpenTable(object TableName, AcView View = AcView.acViewNormal, AcOpenDataMode DataMode = AcOpenDataMode.acEdit) { }
        public void OpenQuery(object QueryName, AcView View = AcView.acViewNormal, AcOpenDataMode DataMode = AcOpenDataMode.acEdit) { }
        public void OpenForm(object FormName, AcFormView View = AcFormView.acNormal, object FilterName = null, object WhereCondition = null,
                             AcFormOpenDataMode DataMode = AcFormOpenDataMode.acFormPropertySettings, AcWindowMode WindowMode = AcWindowMode.acWindowNormal, object OpenArgs = null) { }
        public void Quit(AcQuitOption Options = AcQuitOption.acQuitSaveAll) { }
    }

    public partial class Forms : AccessItems<Form> { }

    public partial class Form
    {
        public string Name { get; set; } = "";
        public Controls Controls { get; } = new Controls();
    }

    public partial class Reports : AccessItems<Report> { }

    public partial class Report
    {
        public string Name { get; set; } = "";
        public int Width { get; set; }
        public Controls Controls { get; } = new Controls();
        public _Printer Printer { get; } = new _Printer();
    }

    public partial class _Printer
    {
        public int TopMargin { get; set; }
        public int BottomMargin { get; set; }
        public int LeftMargin { get; set; }
        public int RightMargin { get; set; }
    }

    public partial class Controls : AccessItems<Control> { }

    public partial class Control
    {
        public string Name { get; set; } = "";
    }

    public partial class NavigationControl : Control
    {
        /// <summary>In twips.</summary>
        public int Left { get; set; }
        public int Width { get; set; }
    }

    public enum AcView { acViewNormal = 0, acViewDesign = 1 }
    public enum AcOpenDataMode { acAdd = 0, acEdit = 1, acReadOnly = 2 }
    public enum AcFormView { acNormal = 0, acDesign = 1, acLayout = 6 }
    public enum AcFormOpenDataMode { acFormPropertySettings = -1, acFormAdd = 0, acFormEdit = 1, acFormReadOnly = 2 }
    public enum AcWindowMode { acWindowNormal = 0 }
    public enum AcQuitOption { acQuitPrompt = 0, acQuitSaveAll = 1, acQuitSaveNone = 2 }
}
