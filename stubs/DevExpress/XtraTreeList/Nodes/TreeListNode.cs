// Stand-in for the DevExpress tree-list nodes (DevExpress can't be had here): the node tree built from
// the data source, its iterator and the operations run over it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// One record of the data source. Its Id is the record's index in the data source list.
    /// </summary>
    public class TreeListNode
    {
        private bool _expanded;
        private bool _visible = true;
        private CheckState _checkState;

        public TreeListNode(int id, TreeListNodes owner)
        {
            Id = id;
            Owner = owner;
            TreeList = owner?.TreeList;
            Nodes = new TreeListNodes(TreeList, this);
        }

        public int Id { get; }

        public TreeList TreeList { get; }

        public TreeListNodes Owner { get; internal set; }

        public TreeListNodes Nodes { get; }

        public TreeListNode ParentNode => Owner?.ParentNode;

        public TreeListNode RootNode
        {
            get
            {
                var node = this;
                while (node.ParentNode != null)
                {
                    node = node.ParentNode;
                }
                return node;
            }
        }

        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;

        public bool HasChildren => Nodes.Count > 0;

        public object Tag { get; set; }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value)
                {
                    return;
                }
                _expanded = value;
                TreeList?.OnNodeChanged(this, NodeChangeTypeEnum.Expanded);
            }
        }

        /// <summary>
        /// False hides the node and its children (set by filtering or by code).
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value)
                {
                    return;
                }
                _visible = value;
                TreeList?.OnNodeVisibilityChanged(this);
            }
        }

        public CheckState CheckState
        {
            get { return _checkState; }
            set
            {
                if (_checkState == value)
                {
                    return;
                }
                _checkState = value;
                TreeList?.OnNodeChanged(this, NodeChangeTypeEnum.CheckState);
            }
        }

        public bool Selected
        {
            get { return TreeList != null && TreeList.Selection.Contains(this); }
            set
            {
                if (TreeList == null || value == Selected)
                {
                    return;
                }
                if (value)
                {
                    TreeList.Selection.Add(this);
                }
                else
                {
                    TreeList.Selection.Remove(this);
                }
            }
        }

        public bool Focused => TreeList != null && ReferenceEquals(TreeList.FocusedNode, this);

        public TreeListNode NextVisibleNode => TreeList?.GetNodeByVisibleIndex(TreeList.GetVisibleIndexByNode(this) + 1);

        public TreeListNode PrevVisibleNode
        {
            get
            {
                int index = TreeList?.GetVisibleIndexByNode(this) ?? -1;
                return index > 0 ? TreeList.GetNodeByVisibleIndex(index - 1) : null;
            }
        }

        /// <summary>
        /// The value of a field of the node's record: by field name, TreeListColumn or column index.
        /// Setting it writes the field.
        /// </summary>
        public object this[object column]
        {
            get { return TreeList?.GetNodeValue(this, column); }
            set { TreeList?.SetNodeValue(this, column, value); }
        }

        public object GetValue(object column)
        {
            return this[column];
        }

        /// <summary>
        /// The text the column shows for this node.
        /// </summary>
        public string GetDisplayText(object column)
        {
            return TreeList?.GetNodeDisplayText(this, column) ?? string.Empty;
        }

        /// <summary>
        /// Checks the node and all its descendants.
        /// </summary>
        public void CheckAll()
        {
            SetCheckStateRecursive(CheckState.Checked);
        }

        public void UncheckAll()
        {
            SetCheckStateRecursive(CheckState.Unchecked);
        }

        private void SetCheckStateRecursive(CheckState state)
        {
            CheckState = state;
            foreach (var child in Nodes)
            {
                child.SetCheckStateRecursive(state);
            }
        }
    }

    /// <summary>
    /// The child nodes of a node, or the root nodes of a tree list.
    /// </summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();

        public TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
        }

        public TreeList TreeList { get; }

        public TreeListNode ParentNode { get; }

        public int Count => _nodes.Count;

        public TreeListNode this[int index] => _nodes[index];

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal void Add(TreeListNode node)
        {
            node.Owner = this;
            _nodes.Add(node);
        }

        internal void Remove(TreeListNode node)
        {
            _nodes.Remove(node);
        }

        internal void Clear()
        {
            _nodes.Clear();
        }
    }

    /// <summary>
    /// Runs operations over the nodes of a tree list.
    /// </summary>
    public class TreeListNodesIterator
    {
        private readonly TreeList _treeList;

        public TreeListNodesIterator(TreeList treeList)
        {
            _treeList = treeList;
        }

        /// <summary>
        /// Runs the operation on every node, parents before their children.
        /// </summary>
        public void DoOperation(Operations.TreeListOperation operation)
        {
            DoOperation(operation.Execute, _treeList.Nodes);
        }

        /// <summary>
        /// Runs the action on the nodes of the collection only, not on their children.
        /// </summary>
        public void DoLocalOperation(Action<TreeListNode> operation, TreeListNodes nodes)
        {
            foreach (var node in new List<TreeListNode>(nodes))
            {
                operation(node);
            }
        }

        private static void DoOperation(Action<TreeListNode> operation, TreeListNodes nodes)
        {
            foreach (var node in new List<TreeListNode>(nodes))
            {
                operation(node);
                DoOperation(operation, node.Nodes);
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
    }
}
