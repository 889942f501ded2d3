/*
 * Binds a multi-line query editor and Apply/Cancel buttons to a CamioEventsEditorViewModel, and
 * stops the user from leaving while edits are unsaved. Bindings are created when the base class
 * raises ViewModelBinding and are all removed on ViewModelUnbinding, so the view can be rebound to
 * another view model. The Validating handler asks the view model to detect changes and cancels the
 * focus change with a warning if any remain.
 */
namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;

  using Garvanex.Controls;
  using Garvanex.Controls.BaseUserControls;
  using Garvanex.Controls.Controls;
  using Garvanex.Controls.Helpers;
  using Garvanex.Controls.Layouts;
  using Garvanex.Controls.UserControls;
  using Garvanex.Infrastructure.Bindings;
  using Garvanex.Infrastructure.Bindings.Commands;
  using Garvanex.Shell.Helpers;
  using Garvanex.Shell.Properties;
  using Garvanex.Views;

  public class CamioEventsEditorView : GarvanexXtraView
  {
    public CamioEventsEditorView()
    {
      this.InitializeComponent();

      // The handler checks IsBound itself because validation can fire while no view model is
      // attached.
      Validating += this.DirectoryEditorView_Validating;

      ViewModelBinding += CamioEventsEditorView_ViewModelBinding;
      ViewModelUnbinding += CamioEventsEditorView_ViewModelUnbinding;
    }

    private void CamioEventsEditorView_ViewModelBinding(object sender, EventArgs e)
    {
      // The cast throws if ViewModel is of any other type.
      var vm = (CamioEventsEditorViewModel)ViewModel;

      ControlBindings.Register(
        new DxPropertyErrorManager(this)
        {
          DataSource = ViewModel
        });

      ControlBindings.AddBinding(_query.MemoEdit, x => x.EditValue, vm, x => x.Query);
      // The memo's changed look follows the view model's change tracking for Query and is
      // recomputed each time Query notifies.
      ControlBindings.AddOneWayNotifyPropertyChangedBinding(
        _query.MemoEdit,
        x => x.IsChanged,
        vm,
        x => x.Query,
        x => vm.IsPropertyChanged(nameof(CamioEventsEditorViewModel.Query)));
      // The query box is enabled only when Items holds exactly one entry, so with zero or several
      // items it is disabled.
      ControlBindings.AddOneWayNotifyPropertyChangedBinding(
        _query,
        x => x.Enabled,
        vm,
        x => x.Items,
        x => vm.Items.Count == 1);

      ControlBindings.AddActionBinding(_apply, vm, x => x.IsNew, (c, m) => c.Text = m.IsNew ? Resources.EditorView_AddButtonText_IsNew : Resources.DirectoryEditorView_AddButtonText_IsNotNew);


      ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });

      // Each button's Enabled follows its command's CanExecute, so Apply is disabled while the
      // view model has no items.
      ControlBindings.AddCommandBinding(_apply, vm.ApplyCommand, BindingOptions.Enabled);
      ControlBindings.AddCommandBinding(_cancel, vm.CanceCommand, BindingOptions.Enabled);

      // The whole view is hidden while the view model has no items.
      ControlBindings.AddOneWayBinding(this, x => x.Visible, vm, x => x.HasItem);

      // Stores the editor's on-screen caption under the Query property name in the view model's
      // FieldNames map.
      vm.FieldNames[nameof(CamioEventsEditorViewModel.Query)] = _query.Caption;
    }

    private void CamioEventsEditorView_ViewModelUnbinding(object sender, EventArgs e)
    {
      // Removes every binding and informer registered on binding, so the next ViewModelBinding
      // starts empty.
      ControlBindings.Clear();
    }


    private void DirectoryEditorView_Validating(object sender, CancelEventArgs e)
    {
      if (!IsBound)
      {
        return;
      }

      var viewModel = (CamioEventsEditorViewModel)ViewModel;
      // DetectChanges runs first so that IsChanged reflects the current values.
      viewModel.DetectChanges();
      if (!viewModel.IsChanged)
      {
        return;
      }

      DialogUtils.ShowWarning("Camera is not saved.", "You need to complete the editing of the selected camera(s) to proceed. ", "Warning");
      // Cancelling Validating keeps focus in this view until the edit is applied or cancelled.
      e.Cancel = true;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private IContainer components = null;
    private GarvanexFlowLayoutPanel _leftActionLayout;
    private GarvanexLabel _caption;
    private GarvanexLine garvanexLine1;
    private GarvanexScrollableControl _scrollable;
    private GarvanexTableLayoutPanel _innerTableLayout;
    private GarvanexFlowLayoutPanel _commandFlowLayout;
    private GarvanexSimpleButton _apply;
    private GarvanexSimpleButton _cancel;
    private GarvanexLine _botomLine;
    private GarvanexMemoBox _query;

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CamioEventsEditorView));
      this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
      this._innerTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
      this._query = new Garvanex.Controls.UserControls.GarvanexMemoBox();
      this._botomLine = new Garvanex.Controls.UserControls.GarvanexLine();
      this._commandFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
      this._apply = new Garvanex.Controls.Controls.GarvanexSimpleButton();
      this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
      this.garvanexLine1 = new Garvanex.Controls.UserControls.GarvanexLine();
      this._leftActionLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
      this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
      this._scrollable.SuspendLayout();
      this._innerTableLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._query.MemoEditProperties)).BeginInit();
      this._commandFlowLayout.SuspendLayout();
      this._leftActionLayout.SuspendLayout();
      this.SuspendLayout();
      // 
      // _scrollable
      // 
      this._scrollable.Control = this._innerTableLayout;
      this._scrollable.Panel.Controls.Add(this._innerTableLayout);
      resources.ApplyResources(this._scrollable, "_scrollable");
      this._scrollable.Name = "_scrollable";
      this._scrollable.TabStop = false;
      // 
      // _innerTableLayout
      // 
      resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
      this._innerTableLayout.Controls.Add(this._query, 0, 0);
      this._innerTableLayout.Name = "_innerTableLayout";
      // 
      // _query
      // 
      resources.ApplyResources(this._query, "_query");
      this._query.MemoEditProperties.NullText = resources.GetString("_query.MemoEditProperties.NullText");
      this._query.MemoEditProperties.PreferredHeightLinesCount = 6;
      this._query.MemoEditProperties.UseChangedBackColor = true;
      this._query.Name = "_query";

      // 
      // _botomLine
      // 
      resources.ApplyResources(this._botomLine, "_botomLine");
      this._botomLine.LineWidth = 1;
      this._botomLine.Name = "_botomLine";
      this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
      // 
      // _commandFlowLayout
      // 
      resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
      this._commandFlowLayout.Controls.Add(this._apply);
      this._commandFlowLayout.Controls.Add(this._cancel);
      this._commandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BackStyle;
      this._commandFlowLayout.Name = "_commandFlowLayout";
      // 
      // _apply
      // 
      resources.ApplyResources(this._apply, "_apply");
      this._apply.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
      this._apply.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Confirm;
      this._apply.Name = "_apply";
      this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      // 
      // _cancel
      // 
      resources.ApplyResources(this._cancel, "_cancel");
      this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
      this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Confirm;
      this._cancel.Name = "_cancel";
      this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      // 
      // garvanexLine1
      // 
      resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
      this.garvanexLine1.LineWidth = 1;
      this.garvanexLine1.Name = "garvanexLine1";
      this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
      // 
      // _leftActionLayout
      // 
      resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
      this._leftActionLayout.Controls.Add(this._caption);
      this._leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BackStyle;
      this._leftActionLayout.Name = "_leftActionLayout";
      // 
      // _caption
      // 
      this._caption.AutoEllipsis = true;
      resources.ApplyResources(this._caption, "_caption");
      this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
      this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Header;
      this._caption.Name = "_caption";
      // 
      // CamioEventsEditorView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._scrollable);
      this.Controls.Add(this._botomLine);
      this.Controls.Add(this._commandFlowLayout);
      this.Controls.Add(this.garvanexLine1);
      this.Controls.Add(this._leftActionLayout);
      this.Name = "CamioEventsEditorView";
      this._scrollable.ResumeLayout(false);
      this._scrollable.PerformLayout();
      this._innerTableLayout.ResumeLayout(false);
      this._innerTableLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._query.MemoEditProperties)).EndInit();
      this._commandFlowLayout.ResumeLayout(false);
      this._commandFlowLayout.PerformLayout();
      this._leftActionLayout.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
