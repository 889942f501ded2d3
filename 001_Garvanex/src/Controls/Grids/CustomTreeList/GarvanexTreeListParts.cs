using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Painter;
using DevExpress.XtraTreeList.ViewInfo;
using Garvanex.Infrastructure;

namespace Garvanex.Controls.Grids.CustomTreeList
{
    /// <summary>
    /// Which parts of a node's state GarvanexTreeList2 keeps, by the node's key, across a reload
    /// of its data. Default keeps what the user set: expansion, selection and check state.
    /// </summary>
    [Flags]
    public enum AutoRestoreNodesState
    {
        None = 0,
        Expanded = 1,
        Tag = 2,
        Selected = 4,
        CheckState = 8,
        Visible = 16,
        Default = Expanded | Selected | CheckState,
    }

    /// <summary>
    /// The columns of a GarvanexTreeList2.
    /// </summary>
    public class GarvanexTreeListColumnCollection : TreeListColumnCollection
    {
        public GarvanexTreeListColumnCollection(TreeList treeList)
            : base(treeList)
        {
        }
    }

    /// <summary>
    /// The tree list's layout plus the bounds of the check box drawn in the first column's
    /// header.
    /// </summary>
    public class GarvanexTreeListViewInfo : TreeListViewInfo
    {
        private const int CheckSize = 13;

        /// <summary>
        /// How far a level indents, as the tree draws it: with expand buttons, the root check
        /// boxes start one indent into the first column.
        /// </summary>
        private const int LevelIndent = 18;

        public GarvanexTreeListViewInfo(GarvanexTreeList2 treeList)
            : base(treeList)
        {
        }

        /// <summary>
        /// Empty unless the tree shows the header check box and has a visible column header.
        /// </summary>
        public Rectangle CheckRect { get; private set; }

        public override void CalcViewInfo()
        {
            base.CalcViewInfo();
            var treeList = (GarvanexTreeList2)TreeList;
            if (!treeList.ShowCheckboxInHeader || ColumnsInfo.Count == 0 || HeaderBounds.Height == 0)
            {
                CheckRect = Rectangle.Empty;
                return;
            }
            var header = ColumnsInfo[0].Bounds;
            int x = header.X + 4;
            if (treeList.AlignCheckBoxWithRoot)
            {
                bool hasButtons = treeList.OptionsView.ShowButtons && HasChildren(treeList);
                x = header.X + (hasButtons ? LevelIndent : 0) + 2;
            }
            CheckRect = new Rectangle(x, header.Y + (header.Height - CheckSize) / 2, CheckSize, CheckSize);
        }

        private static bool HasChildren(TreeList treeList)
        {
            foreach (TreeListNode node in treeList.Nodes)
            {
                if (node.HasChildren)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Paints rows in the tree's colours: a RowDrawing handler may give a row its colour, and the
    /// selection, focus and hot-tracking colours are blended over it.
    /// </summary>
    public class GarvanexTreeListPainter : TreeListPainter
    {
        private Color _rowBackColor;

        public override void DrawRow(TreeList treeList, GraphicsCache cache, TreeListNode node, Rectangle bounds)
        {
            var args = new RowEventArgs(node, bounds);
            ((GarvanexTreeList2)treeList).OnRowDrawing(args);
            _rowBackColor = args.BackColor;
            base.DrawRow(treeList, cache, node, bounds);
        }

        protected override Color GetRowBackColor(TreeList treeList, TreeListNode node, AppearanceObject appearance)
        {
            var backColor = _rowBackColor.IsEmpty ? base.GetRowBackColor(treeList, node, appearance) : _rowBackColor;
            var tree = (GarvanexTreeList2)treeList;
            return tree.UseColors ? tree.GetNodeBackColor(node, backColor) : backColor;
        }
    }
}
