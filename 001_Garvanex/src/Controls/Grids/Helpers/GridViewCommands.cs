using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// The commands a table header offers on its grid: collapse or expand all groups.
    /// IsCollapsed tells which of the two was done last, so a view that regroups its rows knows
    /// whether to open the new groups.
    /// </summary>
    public class GridViewCommands
    {
        public GridViewCommands(GridView gridView)
        {
            GridView = gridView;
        }

        public GridView GridView { get; }

        public bool IsCollapsed { get; private set; }

        public void CollapseAll()
        {
            IsCollapsed = true;
            GridView.CollapseAllGroups();
        }

        public void ExpandAll()
        {
            IsCollapsed = false;
            GridView.ExpandAllGroups();
        }

        /// <summary>
        /// Expands all groups when they were collapsed, else collapses them.
        /// </summary>
        public void Toggle()
        {
            if (IsCollapsed)
            {
                ExpandAll();
            }
            else
            {
                CollapseAll();
            }
        }
    }
}
