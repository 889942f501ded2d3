// Stand-in for the DevExpress data enums (DevExpress can't be had here).
namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending,
    }

    /// <summary>
    /// The type of value an unbound grid column holds; Bound means the column reads a field.
    /// </summary>
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object,
    }
}
