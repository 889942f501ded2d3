/*
 * Shows the verbs of a permissions page as a two-level checked tree, built from a binding list of
 * grid items grouped by their row. A user's check on a verb node is written to the item's
 * IsSelected, and the list's ItemChanged notice comes back to update that node and its row's
 * check. Every change the code makes to checks runs inside Sync, so AfterCheck ignores it and no
 * change loops back into the data. Checking a row node sets each of its verbs between
 * UpdateStarted and UpdateCompleted; the page uses these to run the whole row as one batch.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// The verbs of a permissions page as a tree: one node per row (resource or user) with one
    /// checked node per verb. Checking a verb grants it; checking a row grants or revokes all its
    /// verbs as one batch, between <see cref="UpdateStarted"/> and <see cref="UpdateCompleted"/>.
    /// </summary>
    public class ResourcePermissionTreeListView : UserControl
    {
        private readonly TreeView _tree = new TreeView { Name = "_tree", Dock = DockStyle.Fill, CheckBoxes = true, HideSelection = false };
        private BindingList<PermissionGridItem> _dataSource;
        private bool _isSyncing;
        private bool _isInheritedColumnVisible = true;

        public ResourcePermissionTreeListView()
        {
            ClearButton = new Button { Name = "_clear", Text = Properties.Resources.ResourcePermissionTreeListView_Clear, Dock = DockStyle.Bottom, AutoSize = true };
            Controls.Add(_tree);
            Controls.Add(ClearButton);
            Height = 300;
            _tree.AfterCheck += Tree_AfterCheck;
        }

        public event EventHandler UpdateStarted;

        public event EventHandler UpdateCompleted;

        /// <summary>
        /// The button that revokes every shown verb; the page handles its click.
        /// </summary>
        public Button ClearButton { get; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<PermissionGridItem> DataSource
        {
            get { return _dataSource; }
            set
            {
                // Unhooks the old list first so it can no longer change this tree.
                if (_dataSource != null)
                {
                    _dataSource.ListChanged -= DataSource_ListChanged;
                }

                _dataSource = value;
                if (_dataSource != null)
                {
                    _dataSource.ListChanged += DataSource_ListChanged;
                }

                Rebuild();
            }
        }

        /// <summary>
        /// Whether a verb held through a group is marked so.
        /// </summary>
        public bool IsInheritedColumnVisible
        {
            get { return _isInheritedColumnVisible; }
            set
            {
                _isInheritedColumnVisible = value;
                Rebuild();
            }
        }

        /// <summary>
        /// The row of the selected node, or null.
        /// </summary>
        public IResource FocusedResource
        {
            get
            {
                var node = _tree.SelectedNode;
                // A verb node's row is its parent; a row node is its own row, so either kind gives
                // the same resource.
                return (node?.Parent ?? node)?.Tag as IResource;
            }
        }

        private void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only a single item edit with an index inside the list is patched in place; adds,
            // removes, resets and any other change fall through to a full rebuild.
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < _dataSource.Count)
            {
                var item = _dataSource[e.NewIndex];
                // Finds the verb node whose Tag is that same item by searching every verb node of
                // every row.
                var node = _tree.Nodes.Cast<TreeNode>().SelectMany(x => x.Nodes.Cast<TreeNode>()).FirstOrDefault(x => x.Tag == item);
                if (node != null)
                {
                    Sync(() =>
                    {
                        node.Checked = item.IsSelected;
                        // Verb nodes are only ever added under row nodes, so Parent is set. With
                        // three verbs of which two were checked, checking the third makes
                        // AllChecked true and the row shows checked, without firing a batch.
                        node.Parent.Checked = AllChecked(node.Parent);
                    });
                    return;
                }
            }

            Rebuild();
        }

        private void Rebuild()
        {
            Sync(() =>
            {
                _tree.BeginUpdate();
                _tree.Nodes.Clear();
                // Items are grouped by their Resource, so each row node gets one child per verb
                // item in the list.
                foreach (var row in (_dataSource ?? Enumerable.Empty<PermissionGridItem>()).GroupBy(x => x.Resource))
                {
                    var rowNode = new TreeNode(row.Key.Title) { Tag = row.Key };
                    foreach (var item in row)
                    {
                        // The inherited format wraps the verb's title only when the marking is
                        // turned on and the recipient holds the verb through a group.
                        var text = IsInheritedColumnVisible && item.IsInherited
                            ? string.Format(Properties.Resources.ResourcePermissionTreeListView_Inherited_Format, item.Definition.Title)
                            : item.Definition.Title;
                        rowNode.Nodes.Add(new TreeNode(text) { Tag = item, Checked = item.IsSelected });
                    }

                    // A row shows checked only when every one of its verbs is checked.
                    rowNode.Checked = AllChecked(rowNode);
                    _tree.Nodes.Add(rowNode);
                }

                _tree.ExpandAll();
                _tree.EndUpdate();
            });
        }

        private void Tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Check changes made by Sync come from the data itself and must not be written back.
            if (_isSyncing)
            {
                return;
            }

            var item = e.Node.Tag as PermissionGridItem;
            if (item != null)
            {
                // Setting IsSelected makes the binding list raise ItemChanged, and that notice
                // updates the row's check.
                item.IsSelected = e.Node.Checked;
                return;
            }

            // A row's check applies to all its verbs as one batch.
            UpdateStarted?.Invoke(this, EventArgs.Empty);
            try
            {
                foreach (TreeNode node in e.Node.Nodes)
                {
                    ((PermissionGridItem)node.Tag).IsSelected = e.Node.Checked;
                }
            }
            finally
            {
                // Raised in finally so the page always ends its batch, even if setting a verb
                // throws.
                UpdateCompleted?.Invoke(this, EventArgs.Empty);
            }
        }

        private static bool AllChecked(TreeNode rowNode)
        {
            // A row with no verb nodes counts as not checked.
            return rowNode.Nodes.Count > 0 && rowNode.Nodes.Cast<TreeNode>().All(x => x.Checked);
        }

        /// <summary>
        /// Changes checks from the data without taking them for the user's.
        /// </summary>
        private void Sync(System.Action action)
        {
            // Reset in finally so an exception can't leave every later user check ignored.
            _isSyncing = true;
            try
            {
                action();
            }
            finally
            {
                _isSyncing = false;
            }
        }
    }
}
