// Stand-in for Microsoft.Office.Interop.Access.Dao, Access's DAO database engine interop assembly: Office is a host program that
// can't be had here. Plain types holding what is set on them, with the members that the project calls.
namespace Microsoft.Office.Interop.Access.Dao
{
    public partial class Database
    {
    }
}
