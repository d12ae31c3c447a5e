// Stand-in for DevExpress.Data (DevExpress WinForms suite): the sort order and unbound column types of the grid.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    /// <summary>
    /// DevExpress has more members.
    /// </summary>
    public enum UnboundColumnType { Bound, Integer }
}
