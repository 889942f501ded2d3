using DevExpress.XtraTreeList;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Ready-made looks of the program's lists.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// TreeStyle is the roomy look of navigation trees; CompactTreeGridStyle fits more rows,
        /// with lines between them, for trees that show data in columns.
        /// </summary>
        public enum ControlStyles
        {
            TreeStyle,
            CompactTreeGridStyle,
        }

        public static void ApplyUiStyle(this TreeList treeList, ControlStyles style)
        {
            switch (style)
            {
                case ControlStyles.TreeStyle:
                    treeList.RowHeight = 24;
                    treeList.OptionsView.ShowHorzLines = false;
                    break;
                case ControlStyles.CompactTreeGridStyle:
                    treeList.RowHeight = 20;
                    treeList.OptionsView.ShowHorzLines = true;
                    break;
            }
        }
    }
}
