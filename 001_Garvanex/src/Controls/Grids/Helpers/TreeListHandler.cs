using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Views.Grids;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// Keeps a tree list and its grid view model (DataSource) in step: the handler of
    /// TreeListBaseGridViewModelHandler under the name the views use.
    /// </summary>
    public class TreeListHandler : TreeListBaseGridViewModelHandler
    {
        public TreeListHandler(GarvanexTreeList2 treeList)
            : base(treeList)
        {
        }

        public IBaseGridViewModel DataSource
        {
            get { return ViewModel; }
            set { ViewModel = value; }
        }
    }
}
