// Stand-in for the DevExpress tree-list event arguments (DevExpress can't be had here).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    public class NodeChangedEventArgs : NodeEventArgs
    {
        public NodeChangedEventArgs(TreeListNode node, NodeChangeTypeEnum changeType)
            : base(node)
        {
            ChangeType = changeType;
        }

        public NodeChangeTypeEnum ChangeType { get; }
    }

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node)
            : base(node)
        {
            OldNode = oldNode;
        }

        public TreeListNode OldNode { get; }
    }

    /// <summary>
    /// Raised for each node while filtering. A handler sets Node.Visible and Handled; an unhandled
    /// node is shown.
    /// </summary>
    public class FilterNodeEventArgs : NodeEventArgs
    {
        public FilterNodeEventArgs(TreeListNode node)
            : base(node)
        {
        }

        public bool Handled { get; set; }
    }

    /// <summary>
    /// Raised before a check box changes; clearing CanCheck keeps the old state.
    /// </summary>
    public class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState prevState, CheckState state)
            : base(node)
        {
            PrevState = prevState;
            State = state;
        }

        public CheckState PrevState { get; }

        public CheckState State { get; set; }

        public bool CanCheck { get; set; } = true;
    }

    /// <summary>
    /// Raised when a node is created; a handler may set Node to a node of its own class.
    /// </summary>
    public class CreateCustomNodeEventArgs : EventArgs
    {
        public CreateCustomNodeEventArgs(int nodeId, TreeListNodes owner, object tag)
        {
            NodeID = nodeId;
            Owner = owner;
            Tag = tag;
        }

        public int NodeID { get; }

        public TreeListNodes Owner { get; }

        public object Tag { get; }

        public TreeListNode Node { get; set; }
    }

    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance)
            : base(node)
        {
            Column = column;
            Appearance = appearance;
        }

        public TreeListColumn Column { get; }

        /// <summary>
        /// A copy of the row's appearance that the handler may change for this cell.
        /// </summary>
        public AppearanceObject Appearance { get; }
    }

    /// <summary>
    /// Raised for each cell before it is drawn; a handler may replace the shown Value.
    /// </summary>
    public class GetNodeDisplayValueEventArgs : NodeEventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListColumn column, TreeListNode node, object value)
            : base(node)
        {
            Column = column;
            Value = value;
        }

        public TreeListColumn Column { get; }

        public object Value { get; set; }
    }

    /// <summary>
    /// Asks for the index in StateImageList of the image drawn before a node; -1 draws none.
    /// </summary>
    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node)
            : base(node)
        {
        }

        public int NodeImageIndex { get; set; } = -1;
    }

    public class CustomDrawEmptyAreaEventArgs : EventArgs
    {
        private readonly Action _defaultDraw;

        public CustomDrawEmptyAreaEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, Action defaultDraw)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            _defaultDraw = defaultDraw;
        }

        public GraphicsCache Cache { get; }

        public Graphics Graphics => Cache.Graphics;

        public Rectangle Bounds { get; }

        public AppearanceObject Appearance { get; }

        /// <summary>
        /// Set by a handler that has drawn the area; the tree list then draws nothing more.
        /// </summary>
        public bool Handled { get; set; }

        /// <summary>
        /// Draws the area as the tree list would.
        /// </summary>
        public void DefaultDraw()
        {
            _defaultDraw();
        }
    }

    public class CustomDrawColumnHeaderEventArgs : EventArgs
    {
        public CustomDrawColumnHeaderEventArgs(GraphicsCache cache, TreeListColumn column, ObjectInfoArgs objectArgs, ObjectPainter painter)
        {
            Cache = cache;
            Column = column;
            ObjectArgs = objectArgs;
            Painter = painter;
        }

        public GraphicsCache Cache { get; }

        public Graphics Graphics => Cache.Graphics;

        public TreeListColumn Column { get; }

        /// <summary>
        /// The header's ColumnInfo, which Painter draws.
        /// </summary>
        public ObjectInfoArgs ObjectArgs { get; }

        public ObjectPainter Painter { get; }

        public bool Handled { get; set; }
    }

    /// <summary>
    /// Raised on right-click; the Menu a handler leaves is shown at Point.
    /// </summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(TreeListMenu menu, Point point, TreeListHitInfo hitInfo)
        {
            Menu = menu;
            Point = point;
            HitInfo = hitInfo;
        }

        public TreeListMenu Menu { get; set; }

        public Point Point { get; }

        public TreeListHitInfo HitInfo { get; }
    }

    public class TreeListHitInfo
    {
        public TreeListHitInfo(HitInfoType hitInfoType, TreeListNode node, TreeListColumn column)
        {
            HitInfoType = hitInfoType;
            Node = node;
            Column = column;
        }

        public HitInfoType HitInfoType { get; }

        public TreeListNode Node { get; }

        public TreeListColumn Column { get; }
    }
}
