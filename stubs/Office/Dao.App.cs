// Stand-in for Microsoft.Office.Interop.Access.Dao (Access's DAO database engine interop assembly), the part
// that LMSOAccess (003) calls: plain types holding what is set on them. Access is a host program that can't run here.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Access.Dao
{
    public partial class Database
    {
        public string Name { get; set; } = "";
        public TableDefs TableDefs { get; } = new TableDefs();
        public QueryDefs QueryDefs { get; } = new QueryDefs();
        public Relations Relations { get; } = new Relations();

        public void Close() { }
    }

    public partial class TableDefs : IEnumerable
    {
        public List<TableDef> Items { get; } = new List<TableDef>();
        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        /// <summary>A missing table throws, as in DAO.</summary>
        public TableDef this[object Item] => Items.First(t => t.Name == Item.ToString());
    }

    public partial class TableDef
    {
        public string Name { get; set; } = "";
        public int RecordCount { get; set; }
    }

    public partial class QueryDefs : IEnumerable
    {
        public List<QueryDef> Items { get; } = new List<QueryDef>();
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class QueryDef
    {
        public string Name { get; set; } = "";
        public string SQL { get; set; } = "";
        public Parameters Parameters { get; } = new Parameters();
    }

    public partial class Parameters
    {
        public List<string> Items { get; } = new List<string>();
        public short Count => (short)Items.Count;
    }

    public partial class Relations : IEnumerable
    {
        public List<Relation> Items { get; } = new List<Relation>();
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public partial class Relation
    {
        public string Name { get; set; } = "";
        public string Table { get; set; } = "";
        public string ForeignTable { get; set; } = "";
    }

    public partial class Recordset
    {
    }
}
