using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomTreeList;

namespace Garvanex.Views.Grids
{
    /// <summary>
    /// A view that shows its view model in a tree list (_tree, filling the view); a derived
    /// view adds the columns and binds the tree in its ViewModelBinding handler. With
    /// AutoExpand every node is opened whenever the tree loads its nodes.
    /// </summary>
    public class TreeListViewBase : GarvanexXtraView
    {
        protected readonly GarvanexTreeList2 _tree;

        public TreeListViewBase()
        {
            _tree = new GarvanexTreeList2 { Name = "_tree", Dock = DockStyle.Fill };
            _tree.NodesReloaded += Tree_NodesReloaded;
            Controls.Add(_tree);
        }

        [DefaultValue(false)]
        public bool AutoExpand { get; set; }

        private void Tree_NodesReloaded(object sender, EventArgs e)
        {
            if (AutoExpand)
            {
                _tree.ExpandAll();
            }
        }
    }
}
