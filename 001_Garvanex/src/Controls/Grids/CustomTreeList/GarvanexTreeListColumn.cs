using DevExpress.XtraTreeList.Columns;

namespace Garvanex.Controls.Grids.CustomTreeList
{
    /// <summary>
    /// A column of a GarvanexTreeList2.
    /// </summary>
    public class GarvanexTreeListColumn : TreeListColumn
    {
    }
}
