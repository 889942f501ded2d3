/*
 * Shows a read-only, single-select tree of Item records from a grid view model's ItemsSource. Each
 * node captures its own record. Each node's state image comes from ImageStore16, looked up by the
 * item's ImageType. Binding sets the tree and handler data sources, pushes the current item and
 * subscribes to ListChanged. Unbinding removes that subscription and clears the handler's source,
 * so the two events are expected to alternate in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Grids.Helpers;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Views.Grids;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items
{
	public class ItemsTreeListView : TreeListViewBase
	{
		/// <summary>
		/// Takes the tree in the constructor and is pointed at each bound view model in turn.
		/// </summary>
		private readonly TreeListHandler _treeListHandler;

		public ItemsTreeListView()
		{
			InitializeComponent();

			// The handler is created before the tree options and event hooks are set.
			_treeListHandler = new TreeListHandler(_tree);
			_tree.DefaultUi();

			_tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
			_tree.OptionsBehavior.AllowExpandOnDblClick = true;

			_tree.OptionsView.ShowButtons = true;
			_tree.OptionsView.ShowColumns = false;

			_tree.GetNodeDisplayValue += _tree_GetNodeDisplayValue;

			_tree.SingleSelect().Readonly().CapitalizeColumnCaptions().AutoFit();
			_tree.IsHotTrackEnabled = true;

			_tree.StateImageList = ImageStore16.ImageCollection;
			_tree.GetStateImage += _tree_GetStateImage;

			_tree.CreateCustomNode += _tree_CreateCustomNode;

			ViewModelBinding += ListView_ViewModelBinding;
			ViewModelUnbinding += ListView_ViewModelUnbinding;
			AutoExpand = true;
		}

		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GarvanexTreeList2 Tree => _tree;

		#region Customize node

		void _tree_CreateCustomNode(object sender, CreateCustomNodeEventArgs e)
		{
			// Replacing the default node lets each node carry its data record.
			var node = new ItemTreeListNode(e.NodeID, e.Owner) { Expanded = false };
			e.Node = node;
		}

		sealed class ItemTreeListNode : TreeListNode
		{
			public ItemTreeListNode(int id, TreeListNodes owner) : base(id, owner)
			{
				// The record is read once, at construction, so TableItem does not follow later
				// changes to the list. The cast throws if the record is not an Item.
				TableItem = (Item)owner.TreeList.GetDataRecordByNode(this);
			}

			public Item TableItem { get; }
		}

		void _tree_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
		{
		}

		void _tree_GetStateImage(object sender, GetStateImageEventArgs e)
		{
			var item = _tree.GetDataRecordByNode(e.Node) as Item;
			// Records that are not Item keep the default state image.
			if (item == null) { return; }

			e.NodeImageIndex = ImageStore16.IndexOf(item.ImageType);
		}

		#endregion

		#region View model bindings

		void ListView_ViewModelBinding(object sender, EventArgs e)
		{
			var viewModel = (IBaseGridViewModel)ViewModel;

			_tree.DataSource = viewModel.ItemsSource;
			_treeListHandler.DataSource = viewModel;
			// Runs only after both the tree and the handler point at the new view model.
			_treeListHandler.PushCurrent();
			viewModel.ItemsSource.ListChanged += ItemsSource_ListChanged;
		}

		void ItemsSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			var viewModel = (IBaseGridViewModel)ViewModel;

			if (e.ListChangedType == ListChangedType.ItemMoved)
			{
				// The list index of the view model's Current is used as a node ID. For example, if
				// Current moved to index 5, node 5 is looked up.
				var rowHandle = viewModel.ItemsSource.IndexOf(((ICurrent)viewModel).Current);
				if (_tree.FindNodeByID(rowHandle) != _tree.FocusedNode)
				{
					// Focus follows the moved item when it is not already on its node.
					_tree.FocusedNode = _tree.FindNodeByID(rowHandle);
				}
				else
				{
					// The focused node already matches, so the tree is only repainted to show the
					// new order.
					_tree.Invalidate();
				}
			}
		}

		/// <summary>
		/// Removes the handler added when binding, so the list no longer calls into this view.
		/// </summary>
		void ListView_ViewModelUnbinding(object sender, EventArgs e)
		{
			((IBaseGridViewModel)ViewModel).ItemsSource.ListChanged -= ItemsSource_ListChanged;
			_treeListHandler.DataSource = null;
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;
		private Garvanex.Controls.Grids.CustomTreeList.GarvanexTreeListColumn _title;
		private Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit _repositoryItemGlyphSkinnedTextEdit;

		private void InitializeComponent()
		{
			this._title = new Garvanex.Controls.Grids.CustomTreeList.GarvanexTreeListColumn();
			this._repositoryItemGlyphSkinnedTextEdit = new Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit();
			((System.ComponentModel.ISupportInitialize)(this._tree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryItemGlyphSkinnedTextEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// _tree
			// 
			this._tree.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
			this._tree.Appearance.Empty.Options.UseBackColor = true;
			this._tree.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
			this._tree.Appearance.FocusedRow.Options.UseBackColor = true;
			this._tree.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
			this._tree.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
			this._tree.Appearance.HeaderPanel.Options.UseFont = true;
			this._tree.Appearance.HeaderPanel.Options.UseForeColor = true;
			this._tree.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
			this._tree.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this._tree.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
			this._tree.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this._tree.Appearance.Row.Options.UseBackColor = true;
			this._tree.Appearance.Row.Options.UseFont = true;
			this._tree.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(236)))), ((int)(((byte)(215)))));
			this._tree.Appearance.SelectedRow.Options.UseBackColor = true;
			this._tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._title});
			this._tree.OptionsBehavior.AllowCopyToClipboard = false;
			this._tree.OptionsBehavior.AutoPopulateColumns = false;
			this._tree.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
			this._tree.OptionsBehavior.Editable = false;
			this._tree.OptionsBehavior.EnableFiltering = true;
			this._tree.OptionsBehavior.PopulateServiceColumns = true;
			this._tree.OptionsBehavior.ReadOnly = true;
			this._tree.OptionsCustomization.AllowBandMoving = false;
			this._tree.OptionsCustomization.AllowColumnMoving = false;
			this._tree.OptionsCustomization.AllowQuickHideColumns = false;
			this._tree.OptionsCustomization.ShowBandsInCustomizationForm = false;
			this._tree.OptionsFilter.AllowFilterEditor = false;
			this._tree.OptionsFilter.ShowAllValuesInCheckedFilterPopup = false;
			this._tree.OptionsLayout.AddNewColumns = false;
			this._tree.OptionsMenu.EnableColumnMenu = false;
			this._tree.OptionsMenu.EnableFooterMenu = false;
			this._tree.OptionsMenu.ShowAutoFilterRowItem = false;
			this._tree.OptionsNavigation.AutoMoveRowFocus = true;
			this._tree.OptionsNavigation.UseTabKey = true;
			this._tree.OptionsSelection.EnableAppearanceFocusedCell = false;
			this._tree.OptionsView.AllowGlyphSkinning = true;
			this._tree.OptionsView.AllowHtmlDrawHeaders = true;
			this._tree.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this._tree.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
			this._tree.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
			this._tree.OptionsView.ShowHorzLines = false;
			this._tree.OptionsView.ShowIndicator = false;
			this._tree.OptionsView.ShowVertLines = false;
			this._tree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._repositoryItemGlyphSkinnedTextEdit});
			// 
			// _title
			// 
			this._title.AppearanceHeader.Options.UseTextOptions = true;
			this._title.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._title.Caption = "TITLE";
			this._title.ColumnEdit = this._repositoryItemGlyphSkinnedTextEdit;
			this._title.FieldName = "HtmlDisplayName";
			this._title.Name = "_title";
			this._title.OptionsFilter.AllowAutoFilter = false;
			this._title.OptionsFilter.AllowFilter = false;
			this._title.Visible = true;
			this._title.VisibleIndex = 0;
			// 
			// _repositoryItemGlyphSkinnedTextEdit
			// 
			this._repositoryItemGlyphSkinnedTextEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this._repositoryItemGlyphSkinnedTextEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			this._repositoryItemGlyphSkinnedTextEdit.AutoHeight = false;
			this._repositoryItemGlyphSkinnedTextEdit.IsInstantUpdate = false;
			this._repositoryItemGlyphSkinnedTextEdit.Name = "_repositoryItemGlyphSkinnedTextEdit";
			// 
			// ItemsTreeListView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ItemsTreeListView";
			((System.ComponentModel.ISupportInitialize)(this._tree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._repositoryItemGlyphSkinnedTextEdit)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
