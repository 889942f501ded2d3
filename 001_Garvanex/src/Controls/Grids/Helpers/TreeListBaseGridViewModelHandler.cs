/*
 * Keeps a DevExpress TreeList and a grid view model in step in both directions: focus, selection,
 * check state, filtering and row refreshes. Tree events for focus, selection, node check changes
 * and filtering are pushed into the view model. View-model events for current item, selected
 * items, refresh, search, item update and delete are applied back to the tree. Node IDs are
 * treated as indexes into the view model's ItemsSource, so lookups pair IndexOf with FindNodeByID.
 * Tree handlers are attached in the constructor, and view-model handlers are attached whenever
 * ViewModel is assigned.
 */
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Views.Grids;
using DevExpress.Data.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Controls.Grids.Helpers
{
    public class TreeListBaseGridViewModelHandler : Component
    {
        /// <summary>
        /// The view model cast to IDeleteItems when it is subscribed, kept so Unsubscribe detaches
        /// Deleted from the same object; null when the view model does not implement it.
        /// </summary>
        private IDeleteItems _deleteItems;
        private bool _isDisposed;
        /// <summary>
        /// Held busy while the tree's focused record is written into ViewModel.Current;
        /// ViewModel_CurrentChanged reads IsBusy to recognise that echo and leave focus alone.
        /// </summary>
        private readonly SimpleMonitor _uiMonitor = new SimpleMonitor();

        private IBaseGridViewModel _viewModel;

        public TreeListBaseGridViewModelHandler(GarvanexTreeList2 treeList)
        {
            TreeList = treeList;
            // Tree handlers are attached once here and each checks ViewModel for null itself, so
            // the tree may raise events before a view model is assigned.
            treeList.FocusedNodeChanged += TreeList_FocusedNodeChanged;
            treeList.FilterNode += TreeList_FilterNode;
            treeList.NodeChanged += OnNodeChanged;
            treeList.SelectionChanged += TreeList_SelectionChanged;
            ((INotifyPropertyChanged)treeList.OptionsSelection).PropertyChanged += OnPropertyChanged;
        }

        public GarvanexTreeList2 TreeList { get; }

        public IBaseGridViewModel ViewModel
        {
            get => _viewModel;
            // Detaches every handler from the previous view model before storing the new one, so
            // no handler stays on two models; assigning null only detaches.
            set
            {
                if (_viewModel != null)
                {
                    Unsubscribe();
                }

                _viewModel = value;
                if (_viewModel == null)
                {
                    return;
                }

                Subscribe();
            }
        }

        /// <summary>
        /// Returns the data record behind the focused node, or null when the tree reports no
        /// focused row (index -1).
        /// </summary>
        public object GetFocusedItem()
        {
            if (TreeList.GetFocusedRowIndex() != -1)
            {
                return TreeList.GetDataRecordByNode(TreeList.FocusedNode);
            }

            return null;
        }

        /// <summary>
        /// Moves tree focus to the view model's Current. Focus stays put when Current is null, is
        /// not in ItemsSource, is hidden by the view model or has no node. Any exception is
        /// swallowed, so a failed pull leaves the tree as it was.
        /// </summary>
        public void PullCurrent()
        {
            try
            {
                var current = ViewModel.Current;
                if (current != null)
                {
                    var index = ViewModel.ItemsSource.IndexOf(current);
                    if (index >= 0 && ViewModel.GetIsItemVisible(index))
                    {
                        var node = TreeList.FindNodeByID(index);
                        if (node != null)
                        {
                            TreeList.FocusedNode = node;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the check state of each node in TreeList.Nodes into the view model, keyed by node
        /// Id; does nothing unless the view model implements ICheckStateHandler.
        /// </summary>
        public void PushCheckState()
        {
            if (ViewModel is ICheckStateHandler checks)
            {
                foreach (TreeListNode node in TreeList.Nodes)
                {
                    checks.SetCheckState(node.Id, node.CheckState);
                }
            }
        }

        /// <summary>
        /// Runs the same push of the focused record into Current that a tree focus change triggers.
        /// </summary>
        public void PushCurrent()
        {
            RespondGridViewFocusedRowChanged();
        }

        /// <summary>
        /// Runs the same push of selected visible records that a tree selection change triggers.
        /// </summary>
        public void PushSelection()
        {
            RespondTreeListSelectionChanged();
        }

        /// <summary>
        /// Reverse of PushCheckState: reads each node's state from the view model inside
        /// BeginUpdate/EndUpdate, and the finally block runs EndUpdate even if GetCheckState
        /// throws.
        /// </summary>
        public void ReadCheckState()
        {
            if (ViewModel is ICheckStateHandler checks)
            {
                TreeList.BeginUpdate();
                try
                {
                    foreach (TreeListNode node in TreeList.Nodes)
                    {
                        node.CheckState = checks.GetCheckState(node.Id);
                    }

                    return;
                }
                finally
                {
                    TreeList.EndUpdate();
                }
            }

            return;
        }

        /// <summary>
        /// The disposed flag is set first, so a later ViewModel assignment that reaches Subscribe
        /// throws ObjectDisposedException.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _isDisposed = true;
                if (_viewModel != null)
                {
                    Unsubscribe();
                }
                TreeList.FocusedNodeChanged -= TreeList_FocusedNodeChanged;
                TreeList.FilterNode -= TreeList_FilterNode;
                TreeList.NodeChanged -= OnNodeChanged;
            }

            base.Dispose(disposing);
        }

        private void CheckDisposed()
        {
            if (_isDisposed)
            {
                throw new ObjectDisposedException(ToString());
            }
        }

        private void ItemsSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            var listChangedType = e.ListChangedType;
            // Only ItemMoved gets past this check; every other change type, Reset included,
            // returns at once.
            if (listChangedType == ListChangedType.Reset || listChangedType != ListChangedType.ItemMoved)
            {
                return;
            }
            // After a move, focus follows Current to its new index. For example, if Current moved
            // from index 2 to 5, node 5 is focused. If that node was already focused, the tree is
            // only repainted.
            var index = ViewModel.ItemsSource.IndexOf(ViewModel.Current);
            if (!ReferenceEquals(TreeList.FindNodeByID(index), TreeList.FocusedNode))
            {
                TreeList.FocusedNode = TreeList.FindNodeByID(index);
                return;
            }
            TreeList.Invalidate();
        }

        /// <summary>
        /// Removes the node of each deleted item and records its previous visible neighbour, or the
        /// next one when it has none, as the focus target. The target used after EndUpdate comes
        /// from the last deleted item that had a node. If none had one, focus is set to null.
        /// </summary>
        private void OnDeleted(object sender, DeleteEventArgs e)
        {
            var dataSource = (IList)TreeList.DataSource;
            TreeListNode node = null;
            TreeList.BeginUpdate();
            foreach (var obj in e.Items)
            {
                var index = dataSource.IndexOf(obj);
                var treeListNode = TreeList.FindNodeByID(index);
                if (treeListNode != null)
                {
                    var prevVisibleNode = treeListNode.PrevVisibleNode;
                    var nextVisibleNode = treeListNode.NextVisibleNode;
                    if (prevVisibleNode == null)
                    {
                        prevVisibleNode = nextVisibleNode;
                    }

                    node = prevVisibleNode;
                    TreeList.DeleteNode(treeListNode);
                }
            }

            TreeList.EndUpdate();
            TreeList.FocusedNode = node;
        }

        /// <summary>
        /// Forwards a single node's check-state change to the view model as it happens; other
        /// change types are ignored.
        /// </summary>
        private void OnNodeChanged(object sender, NodeChangedEventArgs e)
        {
            if (ViewModel is ICheckStateHandler checks &&
                e.ChangeType == NodeChangeTypeEnum.CheckState)
            {
                checks.SetCheckState(e.Node.Id, e.Node.CheckState);
            }
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Skips the write while the tree is disposing, with no view model, or with no data source.
        /// </summary>
        private void RespondGridViewFocusedRowChanged()
        {
            if (TreeList.Disposing)
            {
                return;
            }

            if (ViewModel == null)
            {
                return;
            }

            if (TreeList.DataSource == null)
            {
                return;
            }

            // The write to Current runs under _uiMonitor so the CurrentChanged it raises can be
            // told apart from a change made elsewhere.
            using (_uiMonitor.Use())
            {
                var focusedItem = GetFocusedItem();
                ViewModel.Current = focusedItem;
            }
        }

        private void Subscribe()
        {
            // Runs first so a disposed handler attaches nothing to the view model.
            CheckDisposed();
            ViewModel.ItemsSource.ListChanged += ItemsSource_ListChanged;
            ViewModel.SelectedItemsChanged += ViewModel_SelectedItemsChanged;
            ViewModel.CurrentChanged += ViewModel_CurrentChanged;
            ViewModel.Refreshed += ViewModel_Refreshed;
            ViewModel.Searching += ViewModel_Searching;
            ViewModel.ListItemUpdated += ViewModel_ListItemUpdated;
            _deleteItems = ViewModel as IDeleteItems;
            if (_deleteItems != null)
            {
                _deleteItems.Deleted += OnDeleted;
            }
        }

        /// <summary>
        /// A negative index refreshes the whole tree. Otherwise only the node with that Id is
        /// refreshed, and an index with no node is ignored.
        /// </summary>
        private void ViewModel_ListItemUpdated(object sender, ListItemUpdatedEventArgs e)
        {
            if (e.Index < 0)
            {
                TreeList.Refresh();
                return;
            }

            var treeListNode = TreeList.FindNodeByID(e.Index);
            if (treeListNode != null)
            {
                TreeList.RefreshNode(treeListNode);
                return;
            }
        }

        private void TreeList_FilterNode(object sender, FilterNodeEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            // Visibility comes from the view model for the node's Id. Handled is set only when the
            // node is hidden, leaving visible nodes to the tree's default handling.
            e.Node.Visible = ViewModel.GetIsItemVisible(e.Node.Id);
            if (!e.Node.Visible)
            {
                e.Handled = true;
            }
        }

        private void TreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            RespondGridViewFocusedRowChanged();
        }

        private void TreeList_SelectionChanged(object sender, EventArgs e)
        {
            RespondTreeListSelectionChanged();
        }

        /// <summary>
        /// Builds the view model's selection from the selected nodes that are visible, taking each
        /// item from ItemsSource at the node's Id; hidden selected nodes are left out.
        /// </summary>
        private void RespondTreeListSelectionChanged()
        {
            if (ViewModel == null)
            {
                return;
            }
            var list = new List<object>();
            foreach (TreeListNode node in TreeList.Selection)
            {
                if (node.Visible)
                {
                    var item = ViewModel.ItemsSource[node.Id];
                    list.Add(item);
                }
            }

            ViewModel.SetSelectedItems(list);
        }

        private void Unsubscribe()
        {
            ViewModel.ItemsSource.ListChanged -= ItemsSource_ListChanged;
            ViewModel.SelectedItemsChanged -= ViewModel_SelectedItemsChanged;
            ViewModel.CurrentChanged -= ViewModel_CurrentChanged;
            ViewModel.Refreshed -= ViewModel_Refreshed;
            ViewModel.Searching -= ViewModel_Searching;
            ViewModel.ListItemUpdated -= ViewModel_ListItemUpdated;
            if (_deleteItems != null)
            {
                _deleteItems.Deleted -= OnDeleted;
            }
        }

        /// <summary>
        /// Moves tree focus to the sender's Current, and any exception is swallowed. It returns
        /// early for the echo of the tree's own write, when the monitor is busy and the focused
        /// record already is Current.
        /// </summary>
        private void ViewModel_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                var thatModel = (IBaseGridViewModel)sender;
                if (_uiMonitor.IsBusy && GetFocusedItem() == thatModel.Current)
                {
                    return;
                }

                // Row is -1 when nothing is focused or the focused node belongs to another tree,
                // which skips the equality check.
                var row = TreeList.FocusedNode == null || TreeList.FocusedNode.TreeList != TreeList ? -1 : TreeList.FocusedNode.Id;
                if (row >= 0 && thatModel.ItemsSource[row] == thatModel.Current)
                {
                    return;
                }

                // A null Current clears the tree's focus.
                if (thatModel.Current == null)
                {
                    TreeList.FocusedNode = null;
                    return;
                }

                var index = thatModel.ItemsSource.IndexOf(thatModel.Current);
                TreeList.FocusedNode = TreeList.FindNodeByID(index);
                return;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Re-runs node filtering, which raises FilterNode so visibility follows the view model
        /// again.
        /// </summary>
        private void ViewModel_Refreshed(object sender, EventArgs e)
        {
            TreeList.FilterNodes();
        }

        /// <summary>
        /// Hands the search arguments to the tree to fill in.
        /// </summary>
        private void ViewModel_Searching(object sender, SearchableEventArgs e)
        {
            TreeList.FillSearchingEventArgs(e);
        }

        /// <summary>
        /// Maps each selected item to a node through its DataSource index and the node Id, dropping
        /// items without a node. The tree's selection is replaced only when AreEqual reports a
        /// difference, so a selection the tree already shows is not set again.
        /// </summary>
        private void RespondViewModelSelectedItemsChanged()
        {
            var list = new List<TreeListNode>();
            var selectedItems = ViewModel.GetSelectedItems();
            var dataSource = (IList)TreeList.DataSource;
            foreach (var obj in selectedItems)
            {
                var index = dataSource.IndexOf(obj);
                var treeListNode = TreeList.FindNodeByID(index);
                if (treeListNode != null)
                {
                    list.Add(treeListNode);
                }
            }

            if (((IList)TreeList.Selection).AreEqual(list))
            {
                return;
            }

            TreeList.Selection.Set(list);
        }

        private void ViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            RespondViewModelSelectedItemsChanged();
        }

        /// <summary>
        /// Public entry for the same tree update that SelectedItemsChanged triggers.
        /// </summary>
        public void PullSelection()
        {
            RespondViewModelSelectedItemsChanged();
        }
    }
}
