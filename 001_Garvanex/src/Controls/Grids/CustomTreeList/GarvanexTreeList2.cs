/*
 * Extends the DevExpress TreeList so that a reload of the bound data keeps the scroll position,
 * the focused row and each node's saved expansion, tag, selection, check and visibility state.
 * Focus, selection and reload events are held back during the reload. When the bound IBindingList
 * reports Reset, ItemAdded or ItemDeleted, OnListChanged takes a snapshot into _position and
 * _nodesData. OnDataListChanged then reloads inside BeginUpdate plus LockEvents, restores from
 * that snapshot or from its own, and clears it. NodeChanged keeps _keysByNode and _nodesById in
 * step with the nodes; saving node state and searchable row reading both rely on these maps. The
 * control also adds a tri-state header check box, hot-tracked rows, text for an empty tree and a
 * set of chainable setup helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Painter;
using DevExpress.XtraTreeList.ViewInfo;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Grids.CustomTreeList {
    /// <summary>
    /// A tree list with reload-stable state, nestable event locking, a header check box and hot
    /// tracking; its constructor applies DefaultUi, so key and parent field names are preset.
    /// </summary>
    [ToolboxItem(true)]
    public class GarvanexTreeList2 : TreeList {
        /// <summary>
        /// Handles to non-public TreeList methods found by reflection; every call site uses
        /// ?.Invoke, so when a method is not found the call is skipped rather than throwing.
        /// </summary>
        private static readonly MethodInfo SetFocusedNodeCoreMethodInfo = typeof(TreeList).GetMethod("SetFocusedNodeCore", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly MethodInfo SetAutoFocusedNodeInternalMethodInfo = typeof(TreeList).GetMethod("SetAutoFocusedNodeInternal", BindingFlags.Instance | BindingFlags.NonPublic);
        /// <summary>
        /// Key-field value of each node, read when NodeChanged reports the node as added; the save
        /// operation keys its snapshot by this value instead of reading the node again.
        /// </summary>
        private readonly Dictionary<TreeListNode, object> _keysByNode = new Dictionary<TreeListNode, object>();
        /// <summary>
        /// Nodes by Id, filled and emptied together with _keysByNode; RowReader looks nodes up here
        /// using the data row index.
        /// </summary>
        private readonly Dictionary<int, TreeListNode> _nodesById = new Dictionary<int, TreeListNode>();

        private bool _alignCheckBoxWithRoot;
        private bool _allowRowClickToSelect;
        private RepositoryItemCheckEdit _checkEdit;
        /// <summary>
        /// Header check state last computed or set by a header click; the header painter draws it
        /// and UpdateHeaderCheckEditInternal compares against it to decide whether a repaint is
        /// needed.
        /// </summary>
        private CheckState _checkEditState;
        /// <summary>
        /// Node that was focused when the outermost LockEvents began; UnlockEvents compares against
        /// it to decide whether FocusedNodeChanged must be raised.
        /// </summary>
        private TreeListNode _focusedNode;
        private Color _hotTrackBackColor;
        private TreeListNode _hotTrackRow;
        private bool _isHotTrackEnabled;
        /// <summary>
        /// Nesting depth of LockEvents; events count as locked while it is nonzero.
        /// </summary>
        private int _lockEvents;
        private string _noDataText;
        /// <summary>
        /// Snapshot taken by OnListChanged; OnDataListChanged uses it in place of its own snapshot
        /// and then sets it back to null.
        /// </summary>
        private Hashtable _nodesData;
        private PositionData _position;
        /// <summary>
        /// Set when RaiseNodesReloaded ran while events were locked, so the outermost UnlockEvents
        /// raises it once.
        /// </summary>
        private bool _shouldRaiseNodesReloaded;
        private bool _showCheckboxInHeader;

        /// <summary>
        /// Flags choosing which saved per-node values are restored after a reload; None also makes
        /// SaveNodesData return null, which turns the whole save and restore off.
        /// </summary>
        [DefaultValue(AutoRestoreNodesState.Default)]
        public AutoRestoreNodesState AutoRestoreNodesState { get; set; } = AutoRestoreNodesState.Default;

        /// <summary>
        /// DefaultUi runs first so the key and parent field names and the options are in place
        /// before any data arrives; single selection is then forced whatever the style applied.
        /// </summary>
        public GarvanexTreeList2() {
            UseColors = true;
            DefaultUi();
            OptionsSelection.MultiSelect = false;
            ((BaseAppearanceCollection)Appearance).PaintChanged += Appearance_PaintChanged;
            BackColorChanged += GarvanexTreeList2_BackColorChanged;
            MouseLeave += GarvanexTreeList2_MouseLeave;
            MouseMove += GarvanexTreeList2_MouseMove;
            MouseWheel += GarvanexTreeList2_MouseWheel;
            MouseUp += GarvanexTreeList2_MouseUp;
            MouseDown += GarvanexTreeList2_MouseDown;
            NodeChanged += GarvanexTreeList2_NodeChanged;
            MouseClick += GarvanexTreeList2_MouseClick;
            MouseDoubleClick += GarvanexTreeList2_MouseDoubleClick;
            CustomDrawEmptyArea += GarvanexTreeList2_CustomDrawEmptyArea;
        }

        /// <summary>
        /// True only while OnKeyDown is running the base key handling, so handlers reached from a
        /// key press can tell it apart from a mouse action.
        /// </summary>
        [UsedImplicitly]
        public bool IsKeyDown { get; private set; }

        /// <summary>
        /// Text painted in the empty area when the tree has no rows; changing it repaints, and
        /// setting the same value does nothing.
        /// </summary>
        public string NoDataText {
            get { return _noDataText; }
            set {
                if (Equals(_noDataText, value)) {
                    return;
                }

                _noDataText = value;

                Invalidate();
            }
        }

        [DefaultValue(false)]
        public bool KeepTopVisibleNode { get; set; }

        [DefaultValue(false), Category("Behavior")]
        public bool AlignCheckBoxWithRoot {
            get { return _alignCheckBoxWithRoot; }
            set {
                // Repaints only when SetField reports that the stored value changed.
                if (!PropertyChangedNotifier.SetField(ref _alignCheckBoxWithRoot, value)) {
                    return;
                }

                Invalidate();
            }
        }

        [DefaultValue(false), Category("Behavior")]
        public bool AllowRowClickToSelect {
            get { return _allowRowClickToSelect; }
            set {
                if (value == _allowRowClickToSelect) {
                    return;
                }
                if (_allowRowClickToSelect) {
                    Click -= GarvanexTreeListView_Click;
                }

                _allowRowClickToSelect = value;

                if (_allowRowClickToSelect) {
                    Click += GarvanexTreeListView_Click;
                }
            }
        }

        /// <summary>
        /// Exposes the protected base data helper so the searchable column and row reader code can
        /// query data columns and rows.
        /// </summary>
        public TreeListData Data {
            get { return base.Data; }
        }

        [Category("Data"), DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public new object DataSource {
            get {
                return base.DataSource;
            }
            set {
                // Assigning the same instance returns early, so the handler is never subscribed
                // twice.
                if (ReferenceEquals(base.DataSource, value)) {
                    return;
                }

                var dataSource = base.DataSource as IBindingList;
                if (dataSource != null) {
                    dataSource.ListChanged -= OnListChanged;
                }

                dataSource = value as IBindingList;
                if (dataSource != null) {
                    dataSource.ListChanged += OnListChanged;
                }

                // The update bracket makes the binding and any ExpandAll raise a single
                // UpdateStarted and UpdateCompleted pair.
                BeginUpdate();
                try {
                    base.DataSource = value;
                    if (AutoExpand) {
                        ExpandAll();
                    }
                }
                finally {
                    EndUpdate();
                }
            }
        }

        [UsedImplicitly, Category("Appearance")]
        public Color HotTrackBackColor {
            get { return _hotTrackBackColor; }
            set {
                _hotTrackBackColor = value;
                if (IsHotTrackEnabled) {
                    RefreshNode(_hotTrackRow);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeListNode HotTrackRowHandle {
            get { return _hotTrackRow; }
            set {
                if (!IsHotTrackEnabled || ReferenceEquals(_hotTrackRow, value)) {
                    return;
                }
                _hotTrackRow = value;
                Refresh();
            }
        }

        /// <summary>
        /// True for as long as events are locked, which covers each reload, filter and data refresh
        /// done by this class.
        /// </summary>
        public bool IsDataReset {
            get { return IsLockEvents; }
        }

        [UsedImplicitly, DefaultValue(false), Category("Behavior")]
        public bool IsHotTrackEnabled {
            get { return _isHotTrackEnabled; }
            set {
                if (!PropertyChangedNotifier.SetField(ref _isHotTrackEnabled, value)) {
                    return;
                }

                Invalidate();
            }
        }

        [DefaultValue(false), Category("Appearance")]
        public bool ShowCheckboxInHeader {
            get { return _showCheckboxInHeader; }
            set {
                if (_showCheckboxInHeader == value) {
                    return;
                }
                if (_showCheckboxInHeader) {
                    CustomDrawColumnHeader -= treeList1_CustomDrawColumnHeader;
                }

                _showCheckboxInHeader = value;

                if (_showCheckboxInHeader) {
                    CustomDrawColumnHeader += treeList1_CustomDrawColumnHeader;
                }

                ScheduledAction.PostOnce(UpdateHeaderCheckEdit);
            }
        }

        internal RepositoryItemCheckEdit CheckEdit {
            // Created on first use and kept; it is used only to paint the header check box.
            get { return _checkEdit ?? (_checkEdit = new RepositoryItemCheckEdit()); }
        }

        internal bool HasAllColumnsFixedRight {
            get { return base.HasAllColumnsFixedRight; }
        }

        [Browsable(false)]
        internal GarvanexTreeListViewInfo ViewInfo {
            get { return (GarvanexTreeListViewInfo)base.ViewInfo; }
        }

        /// <summary>
        /// When true, every full rebind and every Reset, add or delete reload expands all nodes
        /// before the saved node state is restored.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoExpand { get; set; }

        [DefaultValue(true)]
        public bool UseColors { get; set; }

        /// <summary>
        /// When true, RestorePosition finds the previously focused record again by its key value
        /// instead of focusing the same row index.
        /// </summary>
        [DefaultValue(false)]
        public bool KeepFocusedNode { get; set; }

        private bool IsLockEvents {
            get { return _lockEvents != 0; }
        }

        /// <summary>
        /// After focusing a real row (index 0 or above), calls SetAutoFocusedNodeInternal with a
        /// single null argument, since new object[1] holds one null element.
        /// </summary>
        protected override int FocusedRowIndex {
            get { return base.FocusedRowIndex; }
            set {
                base.FocusedRowIndex = value;
                if (FocusedRowIndex >= 0) {
                    SetAutoFocusedNodeInternalMethodInfo?.Invoke(this, new object[1]);
                }
            }
        }

        /// <summary>
        /// UpdateStarted fires only at the outermost level, so it is checked before
        /// base.BeginUpdate raises the lock count.
        /// </summary>
        public override void BeginUpdate() {
            if (!IsLockUpdate) {
                OnUpdateStarted();
            }

            base.BeginUpdate();
        }

        /// <summary>
        /// The check runs after the base call has lowered the lock count, so UpdateCompleted fires
        /// only when the outermost update ends; EndUpdate follows the same rule.
        /// </summary>
        public override void CancelUpdate() {
            base.CancelUpdate();

            if (!IsLockUpdate) {
                OnUpdateCompleted();
            }
        }

        /// <summary>
        /// Page and arrow keys always qualify; Space qualifies only with Control held; every other
        /// key is refused.
        /// </summary>
        public virtual bool CanPerformKeyDown(KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Up:
                case Keys.Down:
                    return true;
                case Keys.Space:
                    return e.Control;
                default:
                    return false;
            }
        }

        public override void EndUpdate() {
            base.EndUpdate();

            if (!IsLockUpdate) {
                OnUpdateCompleted();
            }
        }

        public new void Export(ExportTarget exportTarget, Stream stream) {
            base.Export(exportTarget, stream);
        }

        /// <summary>
        /// Both the column info and the row reader are built from the same column array, so the
        /// column index i in the reader matches entry i of SearchableColumnsInfo.
        /// </summary>
        public void FillSearchingEventArgs(SearchableEventArgs e) {
            TreeListColumn[] searchableColumns = GetSearchableColumns();
            e.SearchableColumnsInfo = GetSearchableColumnsInfo(searchableColumns);
            e.RowReader = GetRowReader(searchableColumns);
        }

        /// <summary>
        /// Filtering runs under both locks. The position is saved before and restored after, and
        /// focus and selection events are raised once, by UnlockEvents, before EndUpdate ends the
        /// update.
        /// </summary>
        public override void FilterNodes() {
            BeginUpdate();
            try {
                LockEvents();
                try {
                    var position = GetPositionData();

                    base.FilterNodes();

                    RestorePosition(position);
                }
                finally {
                    UnlockEvents();
                }
            }
            finally {
                EndUpdate();
            }
        }

        /// <summary>
        /// Walks the nodes depth first and returns their shared check state, null for an empty
        /// collection, or Indeterminate on the first mismatch. A node also mismatches when its
        /// children share a state different from its own. Example: two Checked roots whose children
        /// are all Checked give Checked; if one child is Unchecked, its parent's state differs from
        /// the children's and the result is Indeterminate.
        /// </summary>
        public static CheckState? GetCommonState(IEnumerable<TreeListNode> nodes) {
            CheckState? state = null;

            foreach (TreeListNode node in nodes) {
                CheckState? child = GetCommonState(node.Nodes);
                if (child != null) {
                    if (node.CheckState != child) {
                        return CheckState.Indeterminate;
                    }
                }

                if (state == null) {
                    state = node.CheckState;
                }
                else {
                    CheckState? compare = state;
                    if (compare != node.CheckState) {
                        return CheckState.Indeterminate;
                    }
                }
            }
            return state;
        }

        /// <summary>
        /// Returns null whenever no row is focused (index -1), even if the base FocusedNode
        /// property still refers to a node.
        /// </summary>
        public TreeListNode GetFocusedNode() {
            return FocusedRowIndex == -1
                ? null
                : FocusedNode;
        }

        public int GetFocusedRowIndex() {
            return FocusedRowIndex;
        }

        public event EventHandler<HeaderCheckboxEventArgs> HeaderCheckboxClicked;

        public event EventHandler<HeaderCheckboxEventArgs> HeaderCheckboxState;

        public bool IsDataRowHotTracked(TreeListNode rowHandle) {
            return IsHotTrackEnabled && ReferenceEquals(HotTrackRowHandle, rowHandle);
        }

        /// <summary>
        /// The focused node is recorded only on the outermost call, so UnlockEvents compares
        /// against the state from before the whole locked span began.
        /// </summary>
        public void LockEvents() {
            if (!IsLockEvents) {
                _focusedNode = GetFocusedNode();
            }
            _lockEvents++;
        }

        public event EventHandler<NodeEventArgs> NodeClicked;
        public event EventHandler<NodeCreatedEventArgs> NodeCreated;
        public event EventHandler<NodeEventArgs> NodeDoubleClicked;

        public void PerformKeyDown(KeyEventArgs e) {
            OnKeyDown(e);
        }

        /// <summary>
        /// Makes the protected check-event raisers public so code outside the control can raise the
        /// same events when it changes check states.
        /// </summary>
        public new void RaiseAfterCheckNode(TreeListNode node) {
            base.RaiseAfterCheckNode(node);
        }

        public new CheckNodeEventArgs RaiseBeforeCheckNode(TreeListNode node, CheckState prevState, CheckState state) {
            return base.RaiseBeforeCheckNode(node, prevState, state);
        }

        /// <summary>
        /// Takes a snapshot of position and node state before the base reload; afterwards it
        /// restores the position first and the node state second.
        /// </summary>
        public override void RefreshDataSource() {
            BeginUpdate();
            try {
                LockEvents();
                try {
                    PositionData position = GetPositionData();
                    Hashtable nodesData = SaveNodesData();

                    base.RefreshDataSource();

                    RestorePosition(position);
                    RestoreNodesData(nodesData);
                }
                finally {
                    UnlockEvents();
                }
            }
            finally {
                EndUpdate();
            }
        }

        public event EventHandler<RowEventArgs> RowDrawing;

        /// <summary>
        /// Every call must pair with an earlier LockEvents. Only the call that brings the count to
        /// zero raises the deferred NodesReloaded, a FocusedNodeChanged if the focused node differs
        /// from the one recorded, and always one SelectionChanged. By then IsLockEvents is false,
        /// so the overridden raisers let these events through.
        /// </summary>
        public void UnlockEvents() {
            _lockEvents--;
            if (IsLockEvents) {
                return;
            }

            if (_shouldRaiseNodesReloaded) {
                _shouldRaiseNodesReloaded = false;
                RaiseNodesReloaded();
            }
            TreeListNode node = GetFocusedNode();
            if (!ReferenceEquals(node, _focusedNode)) {
                RaiseFocusedNodeChanged(_focusedNode, node);
            }
            RaiseSelectionChanged();
        }

        public event EventHandler UpdateCompleted;
        public event EventHandler UpdateStarted;

        protected override TreeListColumnCollection CreateColumns() {
            return new GarvanexTreeListColumnCollection(this);
        }

        /// <summary>
        /// Raises NodeCreated for every node the base creates, after creation and before the caller
        /// receives it.
        /// </summary>
        protected override TreeListNode CreateNode(int nodeId, TreeListNodes owner, object tag) {
            TreeListNode result = base.CreateNode(nodeId, owner, tag);
            OnNodeCreated(new NodeCreatedEventArgs(result));
            return result;
        }

        protected override TreeListPainter CreatePainter() {
            return new GarvanexTreeListPainter();
        }

        protected override TreeListViewInfo CreateViewInfo() {
            return new GarvanexTreeListViewInfo(this);
        }

        /// <summary>
        /// Puts focus back on the node that was focused before the deletion, so deleting some other
        /// node does not move focus.
        /// </summary>
        protected override void DeleteNodeCore(TreeListNode node, bool deleteChildren) {
            TreeListNode focusedNode = FocusedNode;

            base.DeleteNodeCore(node, deleteChildren);

            FocusedNode = focusedNode;
        }

        /// <summary>
        /// Paints a single check box by building a view info and a painter from the repository
        /// item, setting the mapped edit value and bounds, and computing the layout before drawing;
        /// the graphics cache is disposed after painting.
        /// </summary>
        protected void DrawCheckBox(Graphics g, RepositoryItemCheckEdit edit, Rectangle r, CheckState checkState) {
            var vi = (CheckEditViewInfo)edit.CreateViewInfo();
            var painter = (CheckEditPainter)edit.CreatePainter();

            vi.EditValue = GetEditValue(checkState);

            vi.Bounds = r;
            vi.CalcViewInfo(g);

            var args = new ControlGraphicsInfoArgs(vi, new GraphicsCache(g), r);
            painter.Draw(args);
            args.Cache.Dispose();
        }

        /// <summary>
        /// Handlers of HeaderCheckboxState may set Handled and supply CheckState. Otherwise the
        /// common state of all nodes is used, and an empty tree (null) gives Indeterminate.
        /// </summary>
        protected virtual CheckState GetHeaderCheckState() {
            var e = new HeaderCheckboxEventArgs(CheckState.Indeterminate);
            OnHeaderCheckboxState(e);
            if (!e.Handled) {
                e.CheckState = GetCommonState(Nodes) ?? CheckState.Indeterminate;
            }

            return e.CheckState;
        }

        /// <summary>
        /// The lookup maps are emptied only when the root collection is cleared.
        /// </summary>
        protected override void OnClearNodes(TreeListNodes nodes) {
            if (ReferenceEquals(nodes, Nodes)) {
                _keysByNode.Clear();
                _nodesById.Clear();
            }

            base.OnClearNodes(nodes);
        }

        /// <summary>
        /// Only Reset, ItemAdded and ItemDeleted get the locked reload with restore; other change
        /// types go straight to the base with no position or node-state restore.
        /// </summary>
        protected override void OnDataListChanged(object sender, ListChangedEventArgs e) {
            switch (e.ListChangedType) {
                case ListChangedType.Reset:
                case ListChangedType.ItemAdded:
                case ListChangedType.ItemDeleted:
                    BeginUpdate();
                    try {
                        LockEvents();
                        try {
                            PositionData position = GetPositionData();
                            Hashtable nodesData = SaveNodesData();

                            base.OnDataListChanged(sender, e);

                            if (AutoExpand) {
                                ExpandAll();
                            }

                            // The snapshot from OnListChanged is preferred over the one taken just
                            // above. It is cleared afterwards so a later change cannot reuse it.
                            RestoreNodesData(_nodesData ?? nodesData);
                            RestorePosition(_position ?? position);

                            _position = null;
                            _nodesData = null;
                        }
                        finally {
                            UnlockEvents();
                        }
                    }
                    finally {
                        EndUpdate();
                    }
                    break;

                default:
                    base.OnDataListChanged(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Handlers receive the current header state and may change CheckState or set Handled; the
        /// caller stores the returned CheckState either way.
        /// </summary>
        protected virtual void OnHeaderCheckBoxClicked(HeaderCheckboxEventArgs e) {
            HeaderCheckboxClicked?.Invoke(this, e);
        }

        protected virtual void OnHeaderCheckboxState(HeaderCheckboxEventArgs e) {
            HeaderCheckboxState?.Invoke(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            IsKeyDown = true;
            try {
                base.OnKeyDown(e);
            }
            finally {
                IsKeyDown = false;
            }
        }

        protected virtual void OnNodeClicked(NodeEventArgs e) {
            NodeClicked?.Invoke(this, e);
        }

        protected virtual void OnNodeCreated(NodeCreatedEventArgs e) {
            NodeCreated?.Invoke(this, e);
        }

        protected virtual void OnNodeDoubleClicked(NodeEventArgs e) {
            NodeDoubleClicked?.Invoke(this, e);
        }

        protected virtual void OnUpdateCompleted() {
            UpdateCompleted?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnUpdateStarted() {
            UpdateStarted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// While locked, focus change events are dropped; UnlockEvents raises one in their place by
        /// comparing old and new focused nodes.
        /// </summary>
        protected override void RaiseFocusedNodeChanged(TreeListNode oldNode, TreeListNode newNode) {
            if (IsLockEvents) {
                return;
            }

            base.RaiseFocusedNodeChanged(oldNode, newNode);
        }

        /// <summary>
        /// While locked, the reload event is only remembered, so it fires once after the outermost
        /// unlock.
        /// </summary>
        protected override void RaiseNodesReloaded() {
            if (IsLockEvents) {
                _shouldRaiseNodesReloaded = true;
                return;
            }

            base.RaiseNodesReloaded();
        }

        /// <summary>
        /// While locked, selection events are dropped; UnlockEvents always raises one.
        /// </summary>
        protected override void RaiseSelectionChanged() {
            if (IsLockEvents) {
                return;
            }

            base.RaiseSelectionChanged();
        }

        /// <summary>
        /// A null snapshot or a None setting makes this a no-op; otherwise every node is visited by
        /// the restore operation with the current flags.
        /// </summary>
        protected override void RestoreNodesData(Hashtable nodesData) {
            if (nodesData == null) {
                return;
            }
            if (AutoRestoreNodesState == AutoRestoreNodesState.None) {
                return;
            }

            NodesIterator.DoOperation(new GarvanexTreeListOperationRestoreNodesData(nodesData, AutoRestoreNodesState));
        }

        /// <summary>
        /// Returns null when restoring is off or the tree has no root nodes, which makes the
        /// matching restore do nothing.
        /// </summary>
        protected override Hashtable SaveNodesData() {
            if (AutoRestoreNodesState == AutoRestoreNodesState.None) {
                return null;
            }

            if (Nodes.Count == 0) {
                return null;
            }

            var operation = new GarvanexTreeListOperationSaveNodesData();
            NodesIterator.DoOperation(operation);
            return operation.NodesData;
        }

        internal FilterMode GetActualTreeListFilterMode() {
            return base.GetActualTreeListFilterMode();
        }

        /// <summary>
        /// Builds an overlay colour in layers. It starts from SelectedRow for a selected node, or a
        /// focused one in single selection. Next comes FocusedRow when focused-row appearance is
        /// on, otherwise the hot-track colour for the row under the mouse. Once a layer exists,
        /// each further layer goes through ColorTools.Blend at 0.3 and ChangeColorBrightness at
        /// -0.05. Example: a focused node in single selection gets SelectedRow blended with
        /// FocusedRow.
        /// </summary>
        internal virtual Color GetNodeBackColor(TreeListNode node, Color backColor) {
            Color empty = Color.Empty;
            if (node.Selected || (!OptionsSelection.MultiSelect && node.Focused)) {
                empty = empty.IsEmpty ? Appearance.SelectedRow.BackColor : ColorTools.ChangeColorBrightness(ColorTools.Blend(empty, Appearance.SelectedRow.BackColor, 0.3f), -0.05f);
            }
            if (node.Focused && OptionsSelection.EnableAppearanceFocusedRow) {
                empty = empty.IsEmpty ? Appearance.FocusedRow.BackColor : ColorTools.ChangeColorBrightness(ColorTools.Blend(empty, Appearance.FocusedRow.BackColor, 0.3f), -0.05f);
            }
            else if (IsDataRowHotTracked(node)) {
                empty = (empty.IsEmpty ? HotTrackBackColor : ColorTools.ChangeColorBrightness(ColorTools.Blend(empty, HotTrackBackColor, 0.3f), -0.05f));
            }
            // With no overlay, the row colour is returned with its alpha removed. An empty or
            // Transparent row colour lets the overlay show unchanged; otherwise the overlay is
            // blended with the row colour at 0.1 and its alpha removed.
            if (empty.IsEmpty) {
                return ColorTools.RemoveAlpha(backColor);
            }
            if (backColor.IsEmpty) {
                return empty;
            }
            if (backColor == Color.Transparent) {
                return empty;
            }
            empty = ColorTools.RemoveAlpha(ColorTools.Blend(empty, backColor, 0.1f));
            return empty;
        }

        internal virtual void OnRowDrawing(RowEventArgs e) {
            RowDrawing?.Invoke(this, e);
        }

        internal new AppearanceObject RaiseGetCustomNodeCellStyle(GetCustomNodeCellStyleEventArgs e) {
            return base.RaiseGetCustomNodeCellStyle(e);
        }

        /// <summary>
        /// Any appearance repaint re-applies BackColor to the control and to the empty area and row
        /// appearances.
        /// </summary>
        private void Appearance_PaintChanged(object sender, EventArgs e) {
            SetTreeListViewBackColor(BackColor);
        }

        /// <summary>
        /// Keeps the empty area and row appearances matching the control's BackColor.
        /// </summary>
        private void GarvanexTreeList2_BackColorChanged(object sender, EventArgs e) {
            Appearance.Empty.BackColor = BackColor;
            Appearance.Row.BackColor = BackColor;
        }

        /// <summary>
        /// Paints NoDataText only when there are no rows and the text is not empty. The default
        /// background is drawn first, then the text is centred horizontally and centred vertically
        /// within one row height. Example: RowHeight 20 and a text height of 14 give top = 3; text
        /// taller than a row gives a negative value, which is clamped to 0.
        /// </summary>
        private void GarvanexTreeList2_CustomDrawEmptyArea(object sender, CustomDrawEmptyAreaEventArgs e) {
            var treeList = (GarvanexTreeList2)sender;

            if (treeList.RowCount != 0) {
                return;
            }

            if (string.IsNullOrEmpty(_noDataText)) {
                return;
            }

            e.DefaultDraw();

            using (var stringFormat = new StringFormat()) {
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Near;

                SizeF size = e.Graphics.MeasureString(_noDataText, treeList.Appearance.Row.Font);
                float top = (RowHeight - size.Height) / 2;

                if (top < 0) {
                    top = 0;
                }

                e.Graphics.DrawString(_noDataText,
                                      treeList.Appearance.Row.Font,
                                      e.Cache.GetSolidBrush(e.Appearance.ForeColor),
                                      new RectangleF(e.Bounds.X,
                                                     e.Bounds.Y + top,
                                                     e.Bounds.Width,
                                                     e.Bounds.Height - top),
                                      stringFormat);
            }

            e.Handled = true;
        }

        /// <summary>
        /// The hit test uses the current cursor position rather than e.Location; clicks outside any
        /// node raise nothing.
        /// </summary>
        private void GarvanexTreeList2_MouseClick(object sender, MouseEventArgs e) {
            TreeListHitInfo hi = CalcHitInfo(PointToClient(Control.MousePosition));

            if (hi.Node != null) {
                OnNodeClicked(new NodeEventArgs(hi.Node));
            }
        }

        private void GarvanexTreeList2_MouseDoubleClick(object sender, MouseEventArgs e) {
            TreeListHitInfo hi = CalcHitInfo(PointToClient(Control.MousePosition));

            if (hi.Node != null) {
                OnNodeDoubleClicked(new NodeEventArgs(hi.Node));
            }
        }

        /// <summary>
        /// In single selection, the pressed row is focused while the top visible index is saved and
        /// put back, so focusing does not scroll the list.
        /// </summary>
        private void GarvanexTreeList2_MouseDown(object sender, MouseEventArgs e) {
            TreeListHitInfo hi = CalcHitInfo(PointToClient(Control.MousePosition));

            if (!OptionsSelection.MultiSelect && hi.Node != null) {
                BeginUpdate();
                try {
                    int index = TopVisibleNodeIndex;
                    FocusedRowIndex = GetVisibleIndexByNode(hi.Node);
                    TopVisibleNodeIndex = index;
                }
                finally {
                    EndUpdate();
                }
            }
        }

        private void GarvanexTreeList2_MouseLeave(object sender, EventArgs e) {
            HotTrackRowHandle = null;
        }

        /// <summary>
        /// Only cells, indents and expand buttons count as hovering a row; anything else, such as
        /// headers or empty space, clears the hot row.
        /// </summary>
        private void GarvanexTreeList2_MouseMove(object sender, MouseEventArgs e) {
            TreeListHitInfo hitInfo = ((TreeList)sender).CalcHitInfo(new Point(e.X, e.Y));

            HotTrackRowHandle = hitInfo.HitInfoType == HitInfoType.Cell ||
                                hitInfo.HitInfoType == HitInfoType.Indent ||
                                hitInfo.HitInfoType == HitInfoType.Button ? hitInfo.Node : null;
        }

        /// <summary>
        /// A mouse release inside the header check box rectangle toggles all nodes.
        /// </summary>
        private void GarvanexTreeList2_MouseUp(object sender, MouseEventArgs e) {
            if (!ViewInfo.CheckRect.Contains(e.Location)) {
                return;
            }

            ProcessHeaderCheckClick();
        }

        /// <summary>
        /// The wheel applies the same hover rules as the mouse-move handler, so the hot row follows
        /// the content as it scrolls under the pointer.
        /// </summary>
        private void GarvanexTreeList2_MouseWheel(object sender, MouseEventArgs e) {
            var treeList = (TreeList)sender;

            TreeListHitInfo hitInfo = treeList.CalcHitInfo(new Point(e.X, e.Y));
            HotTrackRowHandle = hitInfo.HitInfoType == HitInfoType.Cell ||
                                hitInfo.HitInfoType == HitInfoType.Indent ||
                                hitInfo.HitInfoType == HitInfoType.Button
                                    ? hitInfo.Node
                                    : null;
        }

        /// <summary>
        /// Dictionary.Add throws if the node or its Id is already present. The key value read here
        /// is what later keys that node's saved state.
        /// </summary>
        private void GarvanexTreeList2_NodeChanged(object sender, NodeChangedEventArgs e) {
            switch (e.ChangeType) {
                case NodeChangeTypeEnum.Add:
                    _keysByNode.Add(e.Node, e.Node[KeyFieldName]);
                    _nodesById.Add(e.Node.Id, e.Node);
                    break;

                case NodeChangeTypeEnum.Remove:
                    _keysByNode.Remove(e.Node);
                    _nodesById.Remove(e.Node.Id);
                    break;
            }

            // Any node change while the header box is shown posts a recomputation of the header
            // state.
            if (_showCheckboxInHeader) {
                ScheduledAction.PostOnce(UpdateHeaderCheckEdit);
            }
        }

        /// <summary>
        /// Only a hit on a cell changes state; the node moves to its next check state, and
        /// neighbours follow when recursive checking is enabled.
        /// </summary>
        private void GarvanexTreeListView_Click(object sender, EventArgs e) {
            var treelist = (TreeList)sender;
            TreeListHitInfo hitInfo = treelist.CalcHitInfo(treelist.PointToClient(Control.MousePosition));

            if (hitInfo == null) {
                return;
            }
            if (hitInfo.HitInfoType != HitInfoType.Cell) {
                return;
            }

            SetNodeCheckState(hitInfo.Node,
                              GetNextCheckState(hitInfo.Node.CheckState, OptionsBehavior.AllowIndeterminateCheckState),
                              OptionsBehavior.AllowRecursiveNodeChecking);
        }

        /// <summary>
        /// Maps a check state to the check editor's value: false, true, or null for Indeterminate.
        /// </summary>
        private bool? GetEditValue(CheckState checkState) {
            switch (checkState) {
                case CheckState.Unchecked:
                    return false;
                case CheckState.Checked:
                    return true;
                case CheckState.Indeterminate:
                    return null;
                default:
                    throw new ArgumentOutOfRangeException(nameof(checkState), checkState, null);
            }
        }

        /// <summary>
        /// Any exception while reading the key field gives null, which makes RestorePosition fall
        /// back to the row index.
        /// </summary>
        private object GetFocusedKeyValue() {
            try {
                return FocusedNode?[KeyFieldName];
            }
            catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Cycle order: Unchecked goes to Indeterminate when allowed, otherwise to Checked; Checked
        /// goes to Unchecked; Indeterminate goes to Checked.
        /// </summary>
        private CheckState GetNextCheckState(CheckState checkState, bool allowIntermediate) {
            switch (checkState) {
                case CheckState.Unchecked:
                    return allowIntermediate ? CheckState.Indeterminate : CheckState.Checked;
                case CheckState.Checked:
                    return CheckState.Unchecked;
                case CheckState.Indeterminate:
                    return CheckState.Checked;
                default:
                    throw new ArgumentOutOfRangeException(nameof(checkState), checkState, null);
            }
        }

        private PositionData GetPositionData() {
            return new PositionData {
                TopVisibleNodeIndex = TopVisibleNodeIndex,
                FocusedRowIndex = FocusedRowIndex,
                FocusedKeyValue = GetFocusedKeyValue()
            };
        }

        private IRowReader GetRowReader(TreeListColumn[] columns) {
            return new RowReader(this, columns);
        }

        /// <summary>
        /// Keeps visible columns that allow incremental search and are bound to an existing data
        /// column, ordered left to right by visible index.
        /// </summary>
        private TreeListColumn[] GetSearchableColumns() {
            return Columns
                .Where(c => c.Visible && c.AllowIncrementalSearch && Data.GetDataColumnInfo(c.FieldName) != null)
                .OrderBy(c => c.VisibleIndex)
                .ToArray();
        }

        private SearchableColumnInfo[] GetSearchableColumnsInfo(TreeListColumn[] columns) {
            if (columns == null) {
                return null;
            }

            return columns
                .Select(c => new SearchableColumnInfo(
                    c.Name,
                    c.GetTextCaption())).ToArray();
        }

        /// <summary>
        /// Takes a snapshot for the three change types that OnDataListChanged reloads, so it can
        /// restore to the state recorded here.
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs e) {
            if (e.ListChangedType == ListChangedType.Reset ||
                e.ListChangedType == ListChangedType.ItemAdded ||
                e.ListChangedType == ListChangedType.ItemDeleted) {
                _position = GetPositionData();
                _nodesData = SaveNodesData();
            }
        }

        /// <summary>
        /// Handlers see the current header state and may replace it or set Handled. Unhandled,
        /// Unchecked or Indeterminate checks every node and Checked unchecks every node. The
        /// finally block still runs on the Handled early return: it posts a header recomputation,
        /// removes the handler added here while the constructor's subscription stays, and closes
        /// the update.
        /// </summary>
        private void ProcessHeaderCheckClick() {
            BeginUpdate();

            // force attach node changed event handler
            // need for update header checkedit when node state changed
            NodeChanged += GarvanexTreeList2_NodeChanged;
            try {
                var e = new HeaderCheckboxEventArgs(_checkEditState);
                OnHeaderCheckBoxClicked(e);

                _checkEditState = e.CheckState;

                if (e.Handled) {
                    return;
                }

                switch (e.CheckState) {
                    case CheckState.Unchecked:
                    case CheckState.Indeterminate:
                        NodesIterator.DoLocalOperation(x => x.CheckAll(), Nodes);
                        break;

                    case CheckState.Checked:
                        NodesIterator.DoLocalOperation(x => x.UncheckAll(), Nodes);
                        break;
                }
            }
            finally {
                // update checkbox state
                ScheduledAction.PostOnce(UpdateHeaderCheckEdit);

                // release node changed event handler
                NodeChanged -= GarvanexTreeList2_NodeChanged;

                EndUpdate();
            }
        }

        /// <summary>
        /// The top visible index is restored first. With KeepFocusedNode, the saved key value is
        /// searched for; if found, that node is focused through the reflected base methods and
        /// FocusedRowIndex is aligned to its new visible index. Example: key 42 was on row 5 and a
        /// row was inserted above it, so focus moves to row 6. Without the option, or when the key
        /// is missing, row 5 is focused again even if it now shows another record.
        /// </summary>
        private void RestorePosition(PositionData position) {
            TopVisibleNodeIndex = position.TopVisibleNodeIndex;

            if (KeepFocusedNode) {
                TreeListNode focusedNode = FindNodeByFieldValue(KeyFieldName, position.FocusedKeyValue);

                if (focusedNode != null) {
                    SetAutoFocusedNodeInternalMethodInfo?.Invoke(this, new object[]{ focusedNode});
                    SetFocusedNodeCoreMethodInfo?.Invoke(this, new object[]{ focusedNode});

                    int newFocusedRowIndex = GetVisibleIndexByNode(focusedNode);
                    if (FocusedRowIndex != newFocusedRowIndex) {
                        FocusedRowIndex = newFocusedRowIndex;
                    }
                }
                else {
                    FocusedRowIndex = position.FocusedRowIndex;
                }
            }
            else {
                FocusedRowIndex = position.FocusedRowIndex;
            }
        }

        private void SetTreeListViewBackColor(Color color) {
            BackColor = color;
            Appearance.Empty.BackColor = color;
            Appearance.Row.BackColor = color;
        }

        /// <summary>
        /// Draws only on the first visible column and only when the view info has a check box
        /// rectangle. The caption is pushed 3 pixels right of the box. Example: box Right 20 and
        /// caption Left 5, Width 100 give X 23 and Width 82. The header is then painted normally,
        /// the box drawn over it, and default drawing suppressed.
        /// </summary>
        private void treeList1_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e) {
            if (ViewInfo.CheckRect.IsEmpty) {
                return;
            }
            if (e.Column == null || e.Column.VisibleIndex != 0) {
                return;
            }

            var info = (ColumnInfo)e.ObjectArgs;
            if (info.CaptionRect.Left < ViewInfo.CheckRect.Right + 3) {
                Rectangle captionRect = info.CaptionRect;
                captionRect.X = ViewInfo.CheckRect.Right + 3;
                captionRect.Width = captionRect.Width - (captionRect.X - info.CaptionRect.X);

                info.CaptionRect = captionRect;
            }
            e.Painter.DrawObject(info);

            DrawCheckBox(e.Graphics, CheckEdit, ViewInfo.CheckRect, _checkEditState);
            e.Handled = true;
        }

        /// <summary>
        /// Being a posted action, it may run after the control is gone, hence the disposal check;
        /// it repaints only when the state changed.
        /// </summary>
        private void UpdateHeaderCheckEdit() {
            if (IsDisposed) {
                return;
            }

            if (UpdateHeaderCheckEditInternal()) {
                Invalidate();
            }
        }

        /// <summary>
        /// Returns true only when the header box is shown and the newly computed state differs from
        /// the stored one, which it then stores.
        /// </summary>
        private bool UpdateHeaderCheckEditInternal() {
            if (!ShowCheckboxInHeader) {
                return false;
            }

            CheckState state = GetHeaderCheckState();

            if (_checkEditState == state) {
                return false;
            }

            _checkEditState = state;
            return true;
        }

        /// <summary>
        /// A veto on the node itself stops everything. Otherwise, when recursive, its children and
        /// then its parents are updated using the state the node actually ended up with, all inside
        /// one update.
        /// </summary>
        private bool UpdateNode(TreeListNode node, CheckState checkState, bool recursive) {
            if (!UpdateNode(node, checkState)) {
                return false;
            }

            if (!recursive) {
                return true;
            }

            BeginUpdate();
            try {
                UpdateChildNodes(node, node.CheckState);
                UpdateParentNodes(node, node.CheckState);

                return true;
            }
            finally {
                EndUpdate();
            }
        }

        /// <summary>
        /// A BeforeCheckNode handler can veto through CanCheck; in that case the state is left
        /// alone and AfterCheckNode is not raised.
        /// </summary>
        private bool UpdateNode(TreeListNode node, CheckState checkState) {
            var eventArgs = RaiseBeforeCheckNode(
                node,
                node.CheckState,
                checkState);

            if (!eventArgs.CanCheck) {
                return false;
            }

            node.CheckState = checkState;

            RaiseAfterCheckNode(node);

            return true;
        }

        /// <summary>
        /// Compares check with the state of every node under the same parent, including node
        /// itself; any difference makes Indeterminate. The result is applied to node, then the same
        /// step repeats for the parent level. The climb stops at a root node or when a
        /// BeforeCheckNode handler vetoes.
        /// </summary>
        private void UpdateParentNodes(TreeListNode node, CheckState check) {
            if (node.ParentNode == null) {
                return;
            }

            bool isIndeterminate = false;

            for (int i = 0; i < node.ParentNode.Nodes.Count; i++) {
                CheckState childState = node.ParentNode.Nodes[i].CheckState;

                if (!check.Equals(childState)) {
                    isIndeterminate = true;
                    break;
                }
            }

            var state = isIndeterminate ? CheckState.Indeterminate : check;

            if (!UpdateNode(node, state)) {
                return;
            }

            UpdateParentNodes(node.ParentNode, check);
        }

        /// <summary>
        /// Applies check to each direct child. It descends into a child's own children only when
        /// that child's update was vetoed.
        /// </summary>
        private void UpdateChildNodes(TreeListNode node, CheckState check) {
            for (int i = 0; i < node.Nodes.Count; i++) {
                if (!UpdateNode(node.Nodes[i], check)) {
                    UpdateChildNodes(node.Nodes[i], check);
                }
            }
        }

        /// <summary>
        /// Chainable setup helpers; each returns this so calls can be strung together after
        /// construction.
        /// </summary>
        public GarvanexTreeList2 AutoFit() {
            BestFitColumns(OptionsView.AutoWidth);

            return this;
        }

        /// <summary>
        /// Upper-cases every column caption using the current culture's rules.
        /// </summary>
        public GarvanexTreeList2 Capitalize() {
            foreach (TreeListColumn column in Columns) {
                column.Caption = column.Caption.ToUpper();
            }

            return this;
        }

        public GarvanexTreeList2 CapitalizeColumnCaptions() {
            Capitalize();

            return this;
        }

        public GarvanexTreeList2 ColumnAutoWidth(bool value = true) {
            OptionsView.AutoWidth = value;

            return this;
        }

        /// <summary>
        /// Sets the key and parent field names that the key map, state restore and focus restore
        /// depend on. It makes the tree read-only without auto-created columns, hides lines,
        /// indicator, menus and the filter panel, and finally applies the shared tree style.
        /// </summary>
        public GarvanexTreeList2 DefaultUi() {
            KeyFieldName = "Id";
            ParentFieldName = "ParentId";
            PreviewFieldName = "Preview";

            OptionsBehavior.AllowCopyToClipboard = false;
            OptionsBehavior.AutoPopulateColumns = false;
            OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            OptionsBehavior.Editable = false;
            OptionsBehavior.PopulateServiceColumns = true;
            OptionsBehavior.ReadOnly = true;

            OptionsCustomization.AllowBandMoving = false;
            OptionsCustomization.AllowBandResizing = true;
            OptionsCustomization.AllowColumnMoving = false;
            OptionsCustomization.AllowColumnResizing = true;
            OptionsCustomization.AllowQuickHideColumns = false;
            OptionsCustomization.ShowBandsInCustomizationForm = false;

            OptionsFilter.AllowFilterEditor = false;
            OptionsFilter.ShowAllValuesInCheckedFilterPopup = false;

            OptionsLayout.AddNewColumns = false;

            OptionsMenu.EnableColumnMenu = false;
            OptionsMenu.EnableFooterMenu = false;
            OptionsMenu.ShowAutoFilterRowItem = false;

            OptionsNavigation.AutoMoveRowFocus = true;
            OptionsNavigation.UseTabKey = true;

            OptionsSelection.EnableAppearanceFocusedCell = false;

            OptionsView.AllowGlyphSkinning = true;
            OptionsView.AllowHtmlDrawHeaders = true;
            OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            OptionsView.ShowBandsMode = DefaultBoolean.False;
            OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            OptionsView.ShowHorzLines = false;
            OptionsView.ShowIndicator = false;
            OptionsView.ShowVertLines = false;
            OptionsView.ShowIndentAsRowStyle = true;
            OptionsSelection.EnableAppearanceFocusedRow = true;

            BackColor = Color.Transparent;

            this.ApplyUiStyle(Garvanex.Controls.Helpers.Ui.ControlStyles.TreeStyle);

            return this;
        }

        public GarvanexTreeList2 MultiSelect() {
            OptionsSelection.MultiSelect = true;
            return this;
        }

        public GarvanexTreeList2 Readonly() {
            OptionsBehavior.Editable = false;
            OptionsBehavior.ReadOnly = true;
            return this;
        }

        public GarvanexTreeList2 SingleSelect() {
            OptionsSelection.MultiSelect = false;
            return this;
        }

        /// <summary>
        /// Gives the search text of one row, fetching each column's text on request through the
        /// callback.
        /// </summary>
        private class ColumnReader : IColumnReader {
            private readonly Func<int, string> _getField;

            public ColumnReader(int count, Func<int, string> getField) {
                Count = count;
                _getField = getField;
            }

            public int Count { get; }

            public string ReadSearchableText(int column) {
                return _getField(column);
            }
        }

        /// <summary>
        /// Restores one node's saved state from the snapshot, found by the node's key value; nodes
        /// without a key or without a saved entry are left alone.
        /// </summary>
        public class GarvanexTreeListOperationRestoreNodesData : TreeListOperation {
            private readonly Hashtable _nodesData;
            private readonly AutoRestoreNodesState _state;

            public GarvanexTreeListOperationRestoreNodesData(Hashtable nodesData, AutoRestoreNodesState state) {
                _nodesData = nodesData;
                _state = state;
            }

            public override void Execute(TreeListNode node) {
                try {
                    object key = node[node.TreeList.KeyFieldName];
                    if (key == null) {
                        return;
                    }

                    var data = (NodeData)_nodesData[key];
                    if (data == null) {
                        return;
                    }
                    // Saved expansion is applied only to nodes that had children; a node that had
                    // none is expanded only if it was saved as expanded.
                    if (_state.HasFlag(AutoRestoreNodesState.Expanded)) {
                        if (data.HasChildren) {
                            node.Expanded = data.Expanded;
                        }
                        else if (data.Expanded) {
                            node.Expanded = true;
                        }
                    }
                    if (_state.HasFlag(AutoRestoreNodesState.Tag)) {
                        node.Tag = data.Tag;
                    }
                    // A node is reselected only if it is currently visible.
                    if (_state.HasFlag(AutoRestoreNodesState.Selected)) {
                        node.Selected = data.Selected && node.Visible;
                    }
                    if (_state.HasFlag(AutoRestoreNodesState.CheckState)) {
                        node.CheckState = data.CheckState;
                    }
                    // With filtering enabled, visibility is left to the filter and the saved value
                    // is not applied.
                    if (node.TreeList.OptionsBehavior.EnableFiltering) {
                        return;
                    }
                    if (_state.HasFlag(AutoRestoreNodesState.Visible)) {
                        node.Visible = data.Visible;
                    }
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Records the state of each node listed in _keysByNode under its key value; unlisted nodes
        /// and null keys are skipped, and a repeated key keeps the last node visited.
        /// </summary>
        public class GarvanexTreeListOperationSaveNodesData : TreeListOperation {
            public override void Execute(TreeListNode node) {
                if (!((GarvanexTreeList2)node.TreeList)._keysByNode.TryGetValue(node, out var key)) {
                    return;
                }

                if (key == null) {
                    return; 
                }

                var data = new NodeData(node.Expanded, node.HasChildren, node.Tag, node.Visible, node.Selected, node.CheckState);

                NodesData[key] = data;
            }

            public Hashtable NodesData { get; } = new Hashtable();
        }

        /// <summary>
        /// Per-node values captured at save time and read back during restore.
        /// </summary>
        internal class NodeData {
            public readonly CheckState CheckState;

            public readonly bool Expanded;
            public readonly bool HasChildren;
            public readonly bool Selected;
            public readonly object Tag;
            public readonly bool Visible;

            internal NodeData(bool expanded, bool hasChildren, object tag, bool visible, bool selected, CheckState checkState) {
                Expanded = expanded;
                HasChildren = hasChildren;
                Tag = tag;
                Visible = visible;
                Selected = selected;
                CheckState = checkState;
            }
        }

        /// <summary>
        /// Scroll position, focused row index and focused key value taken before a reload and used
        /// by RestorePosition.
        /// </summary>
        private class PositionData {
            public object FocusedKeyValue;
            public int FocusedRowIndex;
            public int TopVisibleNodeIndex;
        }

        /// <summary>
        /// Reads searchable text for a data row index, using the same column array whose info it
        /// exposes.
        /// </summary>
        private class RowReader : IRowReader {
            private readonly TreeListColumn[] _columns;
            private readonly GarvanexTreeList2 _treeList;

            public RowReader(GarvanexTreeList2 treeList, TreeListColumn[] columns) {
                _treeList = treeList;
                _columns = columns;

                SearchableColumnsInfo = treeList.GetSearchableColumnsInfo(columns);
            }

            /// <summary>
            /// The node lookup runs at most once per row and is shared by all of that row's
            /// columns. When the row object is an IColumnViewContext with DisplayValues, each
            /// column's text is cached there by column name; otherwise it is computed on every
            /// read.
            /// </summary>
            public IColumnReader ReadRow(int index) {
                object viewContext = _treeList.Data.GetDataRow(index);
                var columnViewContext = viewContext as IColumnViewContext;

                TreeListNode node = null;
                bool nodeFind = false;

                string GetField(int columnIndex) {
                    TreeListColumn c = _columns[columnIndex];

                    string displayText() {
                        if (!nodeFind) {
                            nodeFind = true;
                            _treeList._nodesById.TryGetValue(index, out node);
                        }

                        string text = node?.GetDisplayText(c);

                        // HTML-drawn columns whose text contains "<" are converted to plain text,
                        // so searching matches what the user reads.
                        if (c.ColumnEdit?.AllowHtmlDraw == DefaultBoolean.True && text != null && text.Contains("<")) {
                            text = text.FormatWith(UiGlobals.FormaterCollection.HtmlToPlainTextFormatter);
                        }

                        return text;
                    }

                    return columnViewContext?.DisplayValues != null ? columnViewContext.DisplayValues.GetOrAdd(c.Name, a => displayText()) : displayText();
                }

                return new ColumnReader(_columns.Length, GetField);
            }

            public SearchableColumnInfo[] SearchableColumnsInfo { get; }
        }

        /// <summary>
        /// Carries each node the tree creates to NodeCreated handlers.
        /// </summary>
        public class NodeCreatedEventArgs : EventArgs {
            public NodeCreatedEventArgs(TreeListNode node) {
                Node = node;
            }

            public TreeListNode Node { get; }
        }

        /// <summary>
        /// Exchanges the header check state with handlers; setting Handled stops the default
        /// computation or the default check-all and uncheck-all action.
        /// </summary>
        public class HeaderCheckboxEventArgs : EventArgs {
            public HeaderCheckboxEventArgs(CheckState checkState) {
                CheckState = checkState;
            }

            public CheckState CheckState { get; set; }

            public bool Handled { get; set; }
        }
    }
}
