/*
 * A WinForms editor for a relation between a resource and a folder, with a resource picker, a
 * folder picker, an editable flag, two subfolder flags, and apply and cancel buttons. When a view
 * model is attached, the binding handler links each control to its view-model property, change
 * marker or command. Unbinding clears all of those bindings. EditMode decides which pickers are
 * shown. Validation stops focus from leaving while the view model reports unsaved changes, unless
 * the cancel button is focused.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using System.ComponentModel;
using Garvanex.Infrastructure;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders {
	public class ResourceFolderRelationEditorView : GarvanexXtraView {
		private const DevExpress.XtraEditors.Controls.CheckStyles CustomCheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));

		/// <summary>
		/// Starts at Undefined, and the constructor never runs UpdateControls, so both pickers keep
		/// their designer visibility until EditMode first changes to another value.
		/// </summary>
		private ResourceFolderRelationEditMode _editMode;
		private IContainer components;
		private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _leftActionLayout;
		private GarvanexLabel _caption;
		private Garvanex.Controls.UserControls.GarvanexLine garvanexLine1;
		private GarvanexPanel _container;
		private GarvanexScrollableControl _scrollable;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayout;
		private Garvanex.Controls.UserControls.GarvanexIconEditBox _resourceId;
		private Garvanex.Controls.UserControls.GarvanexLine line1;
		private Garvanex.Controls.UserControls.GarvanexCheckBox _visibleToSubfolders;
		private Garvanex.Controls.UserControls.GarvanexCheckBox _editableToSubfolders;
		private Garvanex.Controls.UserControls.GarvanexCheckBox _editable;
		private Garvanex.Controls.UserControls.GarvanexIconEditBox _folderId;
		private GarvanexLabel _subfoldersLabel;
		private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _commandFlowLayout;
		private GarvanexSimpleButton _apply;
		private GarvanexSimpleButton _cancel;
		private Garvanex.Controls.UserControls.GarvanexLine _botomLine;

		public ResourceFolderRelationEditorView() {
			InitializeComponent();
			// Capped as on the other pages, so the picker's button stays on the page.
			_resourceId.EditMaximumSize = _folderId.EditMaximumSize = new System.Drawing.Size(380, 0);
			// These handlers do the real wiring; nothing is bound until a view model is attached.
			Validating += EditorView_Validating;
			ViewModelBinding += ResourceFolderRelationEditorView_ViewModelBinding;
			ViewModelUnbinding += ResourceFolderRelationEditorView_ViewModelUnbinding;
		}

		[DefaultValue(ResourceFolderRelationEditMode.Undefined)]
		public ResourceFolderRelationEditMode EditMode {
			get { return _editMode; }
			set {
				// Assigning the current value is ignored, so UpdateControls runs only on a real
				// change.
				if (_editMode == value) return;
				_editMode = value;
				UpdateControls();
			}
		}

		/// <summary>
		/// Lets focus leave when the view is unbound, when the cancel button is focused, or when
		/// nothing changed; otherwise it warns and cancels.
		/// </summary>
		private void EditorView_Validating(object sender, CancelEventArgs e) {
			if (!IsBound) {
				return;
			}
			// Works together with _cancel.CausesValidation = false, so cancelling never triggers
			// the unsaved-item warning.
			if (Garvanex.Infrastructure.Bindings.Helpers.IsCancelButtonFocused(FindForm())) {
				return;
			}
			var vm = (ResourceFolderRelationEditorViewModel)ViewModel;
			// IsChanged is read right after this call, so it reflects the current edits.
			vm.DetectChanges();
			if (!vm.IsChanged) {
				return;
			}
			DialogUtils.ShowWarning("Item is not saved.", "You need to complete the editing of the selected items(s) to proceed. ", "Warning");
			e.Cancel = true;
			this.PostResetFocusedControlValidationCancelled();
		}

		private void ResourceFolderRelationEditorView_ViewModelBinding(object sender, EventArgs e) {
			var vm = (ResourceFolderRelationEditorViewModel)ViewModel;

			// Surfaces the view model's property errors on the bound controls.
			ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) {
				DataSource = ViewModel
			});

			ControlBindings.BindResourceId(_resourceId.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.ResourceId);
			ControlBindings.AddCommandBinding(_resourceId.GarvanexIconTextEditButton.SimpleButton, vm.SelectResourceCommand);
			ControlBindings.BindResourceId(_folderId.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.FolderId);
			ControlBindings.AddCommandBinding(_folderId.GarvanexIconTextEditButton.SimpleButton, vm.SelectFolderCommand);
			ControlBindings.AddBinding(_editable.Edit, x => x.EditValue, vm, x => x.IsEditable);
			ControlBindings.AddBinding(_visibleToSubfolders.Edit, x => x.EditValue, vm, x => x.IsVisibleToSubfolders);
			ControlBindings.AddBinding(_editableToSubfolders.Edit, x => x.EditValue, vm, x => x.IsEditableToSubfolders);
			// Each field gets its own changed marker, keyed by the same property it edits.
			ControlBindings.BindIsChanged(_resourceId.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.ResourceId);
			ControlBindings.BindIsChanged(_folderId.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.FolderId);
			ControlBindings.BindIsChanged(_editable.Edit, vm, x => x.IsEditable);
			ControlBindings.BindIsChanged(_visibleToSubfolders.Edit, vm, x => x.IsVisibleToSubfolders);
			ControlBindings.BindIsChanged(_editableToSubfolders.Edit, vm, x => x.IsEditableToSubfolders);

			// The apply caption follows IsNew: one text while the item is new, another once it
			// exists.
			ControlBindings.AddActionBinding(_apply, vm, x => x.IsNew, (c, m) =>
				c.Text = m.IsNew ? Properties.Resources.EditorView_AddButtonText_IsNew : Properties.Resources.DirectoryEditorView_AddButtonText_IsNotNew);
			ControlBindings.Register(new Controls.Helpers.ValidationErrorUiInformer(this) {
				DataSource = ViewModel
			});
			ControlBindings.AddCommandBinding(_apply, vm.ApplyCommand);
			ControlBindings.AddCommandBinding(_cancel, vm.CancelCommand);

			// The editing area is shown only while HasItem is true, and the whole view follows
			// vm.Visible.
			ControlBindings.AddOneWayBinding(_container, x => x.Visible, vm, x => x.HasItem);
			ControlBindings.AddOneWayBinding(this, x => x.Visible, vm, x => x.Visible);

			// Maps view-model property names to the captions of their pickers.
			vm.FieldNames["ResourceId"] = _resourceId.Caption;
			vm.FieldNames["FolderId"] = _folderId.Caption;
			vm.Activated += Vm_Activated;

			// The Activated handler is removed through this disposable action, which is registered
			// alongside the bindings.
			ControlBindings.Register(new Garvanex.Infrastructure.Utililities.DisposableAction(() => vm.Activated -= Vm_Activated));

		}

		private void ResourceFolderRelationEditorView_ViewModelUnbinding(object sender, EventArgs e) {
			// Drops every binding and registration made in the binding handler.
			ControlBindings.Clear();
		}

		/// <summary>
		/// Resource hides the resource picker, Folder hides the folder picker, and Undefined shows
		/// both. Any other value, such as an unnamed cast, throws.
		/// </summary>
		private void UpdateControls() {
			switch (EditMode) {
				case ResourceFolderRelationEditMode.Undefined:
					_resourceId.Visible = true;
					_folderId.Visible = true;
					break;
				case ResourceFolderRelationEditMode.Resource:
					_resourceId.Visible = false;
					_folderId.Visible = true;
					break;
				case ResourceFolderRelationEditMode.Folder:
					_resourceId.Visible = true;
					_folderId.Visible = false;
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private void Vm_Activated(object sender, EventArgs e) {
			// Brings keyboard focus to this view whenever its view model is activated.
			Focus();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Table rows run from 0 to 6: resource, folder, editable, subfolder label, line, then the
		/// two subfolder flags. The (0,0) edit sizes set here are overridden by the constructor
		/// right after this runs.
		/// </summary>
		private void InitializeComponent() {
			var resources = new ComponentResourceManager(typeof(ResourceFolderRelationEditorView));
			garvanexLine1 = new Garvanex.Controls.UserControls.GarvanexLine();
			_leftActionLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			_caption = new GarvanexLabel();
			_container = new GarvanexPanel();
			_botomLine = new Garvanex.Controls.UserControls.GarvanexLine();
			_scrollable = new GarvanexScrollableControl();
			_innerTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			_resourceId = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
			line1 = new Garvanex.Controls.UserControls.GarvanexLine();
			_visibleToSubfolders = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			_editableToSubfolders = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			_editable = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			_folderId = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
			_subfoldersLabel = new GarvanexLabel();
			_commandFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			_apply = new GarvanexSimpleButton();
			_cancel = new GarvanexSimpleButton();
			_leftActionLayout.SuspendLayout();
			((ISupportInitialize)_container).BeginInit();
			_container.SuspendLayout();
			_scrollable.Panel.SuspendLayout();
			_scrollable.SuspendLayout();
			_innerTableLayout.SuspendLayout();
			((ISupportInitialize)_resourceId.IconTextEditProperties).BeginInit();
			((ISupportInitialize)_visibleToSubfolders.CheckEditProperties).BeginInit();
			((ISupportInitialize)_editableToSubfolders.CheckEditProperties).BeginInit();
			((ISupportInitialize)_editable.CheckEditProperties).BeginInit();
			((ISupportInitialize)_folderId.IconTextEditProperties).BeginInit();
			_commandFlowLayout.SuspendLayout();
			SuspendLayout();
			// 
			// garvanexLine1
			// 
			resources.ApplyResources(garvanexLine1, "garvanexLine1");
			garvanexLine1.LineWidth = 1;
			garvanexLine1.Name = "garvanexLine1";
			garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// _leftActionLayout
			// 
			resources.ApplyResources(_leftActionLayout, "_leftActionLayout");
			_leftActionLayout.Controls.Add(_caption);
			_leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionPanel;
			_leftActionLayout.Name = "_leftActionLayout";
			// 
			// _caption
			// 
			_caption.AutoEllipsis = true;
			resources.ApplyResources(_caption, "_caption");
			_caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Title;
			_caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Title;
			_caption.Name = "_caption";
			// 
			// _container
			// 
			_container.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			_container.ContentImageOffset = new System.Drawing.Point(0, 0);
			_container.Controls.Add(_botomLine);
			_container.Controls.Add(_scrollable);
			_container.Controls.Add(_commandFlowLayout);
			resources.ApplyResources(_container, "_container");
			_container.Name = "_container";
			// 
			// _botomLine
			// 
			resources.ApplyResources(_botomLine, "_botomLine");
			_botomLine.LineWidth = 1;
			_botomLine.Name = "_botomLine";
			_botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// _scrollable
			// 
			_scrollable.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(_scrollable, "_scrollable");
			_scrollable.Name = "_scrollable";
			_scrollable.Panel.Controls.Add(_innerTableLayout);
			// 
			// _innerTableLayout
			// 
			resources.ApplyResources(_innerTableLayout, "_innerTableLayout");
			_innerTableLayout.Controls.Add(_resourceId, 0, 0);
			_innerTableLayout.Controls.Add(line1, 0, 4);
			_innerTableLayout.Controls.Add(_visibleToSubfolders, 0, 5);
			_innerTableLayout.Controls.Add(_editableToSubfolders, 0, 6);
			_innerTableLayout.Controls.Add(_editable, 0, 2);
			_innerTableLayout.Controls.Add(_folderId, 0, 1);
			_innerTableLayout.Controls.Add(_subfoldersLabel, 0, 3);
			_innerTableLayout.LineColor = System.Drawing.Color.Empty;
			_innerTableLayout.LineWidth = 0f;
			_innerTableLayout.Name = "_innerTableLayout";
			// 
			// _resourceId
			// 
			resources.ApplyResources(_resourceId, "_resourceId");
			_resourceId.EditMaximumSize = new System.Drawing.Size(0, 0);
			_resourceId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			_resourceId.IconTextEditProperties.Image = null;
			_resourceId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			_resourceId.IconTextEditProperties.NullText = resources.GetString("_resourceId.IconTextEditProperties.NullText");
			_resourceId.IconTextEditProperties.ReadOnly = true;
			_resourceId.IconTextEditProperties.UseChangedBackColor = true;
			_resourceId.IsButtonVisible = true;
			_resourceId.Name = "_resourceId";
			// 
			// line1
			// 
			resources.ApplyResources(line1, "line1");
			line1.LineWidth = 1;
			line1.Name = "line1";
			line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// _visibleToSubfolders
			// 
			resources.ApplyResources(_visibleToSubfolders, "_visibleToSubfolders");
			_visibleToSubfolders.Checked = false;
			_visibleToSubfolders.CheckEditProperties.Caption = resources.GetString("_visibleToSubfolders.CheckEditProperties.Caption");
			_visibleToSubfolders.CheckEditProperties.UseChangedBackColor = true;
			_visibleToSubfolders.CheckStyle = CustomCheckStyle;
			_visibleToSubfolders.IsDescriptionVisible = true;
			_visibleToSubfolders.Name = "_visibleToSubfolders";
			// 
			// _editableToSubfolders
			// 
			resources.ApplyResources(_editableToSubfolders, "_editableToSubfolders");
			_editableToSubfolders.Checked = false;
			_editableToSubfolders.CheckEditProperties.Caption = resources.GetString("_editableToSubfolders.CheckEditProperties.Caption");
			_editableToSubfolders.CheckEditProperties.UseChangedBackColor = true;
			_editableToSubfolders.CheckStyle = CustomCheckStyle;
			_editableToSubfolders.IsDescriptionVisible = true;
			_editableToSubfolders.Name = "_editableToSubfolders";
			// 
			// _editable
			// 
			resources.ApplyResources(_editable, "_editable");
			_editable.Checked = false;
			_editable.CheckEditProperties.Caption = resources.GetString("_editable.CheckEditProperties.Caption");
			_editable.CheckEditProperties.UseChangedBackColor = true;
			_editable.CheckStyle = CustomCheckStyle;
			_editable.IsDescriptionVisible = true;
			_editable.Name = "_editable";
			// 
			// _folderId
			// 
			resources.ApplyResources(_folderId, "_folderId");
			_folderId.EditMaximumSize = new System.Drawing.Size(0, 0);
			_folderId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			_folderId.IconTextEditProperties.Image = null;
			_folderId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			_folderId.IconTextEditProperties.NullText = resources.GetString("_folderId.IconTextEditProperties.NullText");
			_folderId.IconTextEditProperties.ReadOnly = true;
			_folderId.IconTextEditProperties.UseChangedBackColor = true;
			_folderId.IsButtonVisible = true;
			_folderId.Name = "_folderId";
			// 
			// _subfoldersLabel
			// 
			_subfoldersLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Subtitle;
			_subfoldersLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Subtitle;
			resources.ApplyResources(_subfoldersLabel, "_subfoldersLabel");
			_subfoldersLabel.Name = "_subfoldersLabel";
			// 
			// _commandFlowLayout
			// 
			resources.ApplyResources(_commandFlowLayout, "_commandFlowLayout");
			_commandFlowLayout.Controls.Add(_apply);
			_commandFlowLayout.Controls.Add(_cancel);
			_commandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionPanel;
			_commandFlowLayout.Name = "_commandFlowLayout";
			// 
			// _apply
			// 
			resources.ApplyResources(_apply, "_apply");
			_apply.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
			_apply.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
			_apply.Name = "_apply";
			_apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _cancel
			// 
			resources.ApplyResources(_cancel, "_cancel");
			_cancel.CausesValidation = false;
			_cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
			_cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
			_cancel.Name = "_cancel";
			_cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// ResourceFolderRelationEditorView
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_container);
			Controls.Add(garvanexLine1);
			Controls.Add(_leftActionLayout);
			Name = "ResourceFolderRelationEditorView";
			_leftActionLayout.ResumeLayout(false);
			_leftActionLayout.PerformLayout();
			((ISupportInitialize)_container).EndInit();
			_container.ResumeLayout(false);
			_container.PerformLayout();
			_scrollable.Panel.ResumeLayout(false);
			_scrollable.Panel.PerformLayout();
			_scrollable.ResumeLayout(false);
			_scrollable.PerformLayout();
			_innerTableLayout.ResumeLayout(false);
			_innerTableLayout.PerformLayout();
			((ISupportInitialize)_resourceId.IconTextEditProperties).EndInit();
			((ISupportInitialize)_visibleToSubfolders.CheckEditProperties).EndInit();
			((ISupportInitialize)_editableToSubfolders.CheckEditProperties).EndInit();
			((ISupportInitialize)_editable.CheckEditProperties).EndInit();
			((ISupportInitialize)_folderId.IconTextEditProperties).EndInit();
			_commandFlowLayout.ResumeLayout(false);
			_commandFlowLayout.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
