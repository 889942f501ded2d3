/*
 * Windows Forms view for an audit-log action, with an action type picker, a title, a log message
 * memo and a critical check box. These sit in one table column inside a panel inside a scrollable
 * control. The constructor builds the controls, then attaches field insertion menus to the message
 * editor. BindViewModel binds the action type to the parent ActionViewModel and the other fields
 * to the WriteToAuditLogActionDetailViewModel; UnbindViewModel clears every binding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Tools;
using Garvanex.Infrastructure.Utililities;
using CentralServer;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Shell.Views.DetailViews.Action;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.DetailViews.Action
{

  [UsedImplicitly]
  public class WriteToAuditLogActionDetailView : GarvanexXtraView
  {

    private IContainer components;
    private GarvanexScrollableControl Scrollable;
    private GarvanexPanel Panel;
    private GarvanexTableLayoutPanel Table;
    protected GarvanexIconEditBox _actionType;
    private GarvanexMemoBox _logMessage;
    private GarvanexTextBox _title;
    private GarvanexCheckBox _isCritical;

    public WriteToAuditLogActionDetailView()
    {
      InitializeComponent();
      // This must follow InitializeComponent, because the controls it uses are created there.
      _actionType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;
      // The menu and the popup both use the stand-alone field map, so the message editor offers
      // the same fields in both.
      FieldMenu.CreateAndAttach( _logMessage.Edit, FieldMenu.GetFieldMap( FieldMenuPopupType.StandAlone ) );
      FieldPopupManager.Create( Panel, FieldMenu.GetFieldMap( FieldMenuPopupType.StandAlone ) ).Register( _logMessage.MemoEdit );
    }

    protected override void BindViewModel()
    {
      // The cast throws if the view is given any other view model type.
      var viewModel = (WriteToAuditLogActionDetailViewModel) ViewModel;

      // The action type is read from the parent ActionViewModel, not from this view model, and is
      // shown through the enum display-name formatter.
      ControlBindings.AddBinding(
        _actionType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue,
        (ActionViewModel) viewModel.ParentViewModel, x => x.ActionType,
        x => x.FormatWith( Globals.Formatters.EnumDisplayNameFormatter ),
        null );

      // The picker button runs the parent's SelectActionTypeCommand, and its enabled state is
      // bound to that command.
      ControlBindings.AddCommandBinding( _actionType.GarvanexIconTextEditButton.SimpleButton, ( (ActionViewModel) viewModel.ParentViewModel ).SelectActionTypeCommand, BindingOptions.Enabled );

      ControlBindings.AddBinding(
        _title.TextEdit, x => x.Text,
        viewModel, x => x.Title );

      ControlBindings.AddBinding(
        _logMessage.MemoEdit, x => x.Text,
        viewModel, x => x.LogMessage );

      ControlBindings.AddBinding(
        _isCritical.Edit, x => x.EditValue,
        viewModel, x => x.IsCritical );

      // The error manager takes the view model as its data source and is registered with the other
      // bindings.
      ControlBindings.Register( new DxPropertyErrorManager( this ){ DataSource = ViewModel } );
    }

    protected override void UnbindViewModel()
    {
      ControlBindings.Clear();
    }

    protected override void Dispose( bool disposing )
    {
      if ( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Rows run from 0 to 3 in column 0: action type, title, log message, then the critical flag.
    /// Layout is suspended and BeginInit is called before any property is set, and both are ended
    /// in reverse at the close.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new ComponentResourceManager( typeof( WriteToAuditLogActionDetailView ) );
      Scrollable  = new GarvanexScrollableControl();
      Panel       = new GarvanexPanel();
      Table       = new GarvanexTableLayoutPanel();
      _logMessage = new GarvanexMemoBox();
      _title      = new GarvanexTextBox();
      _actionType = new GarvanexIconEditBox();
      _isCritical = new GarvanexCheckBox();
      Scrollable.Panel.SuspendLayout();
      Scrollable.SuspendLayout();
      ( (ISupportInitialize) Panel ).BeginInit();
      Panel.SuspendLayout();
      Table.SuspendLayout();
      ( (ISupportInitialize) _logMessage.MemoEditProperties ).BeginInit();
      ( (ISupportInitialize) _title.TextEditProperties ).BeginInit();
      ( (ISupportInitialize) _actionType.IconTextEditProperties ).BeginInit();
      ( (ISupportInitialize) _isCritical.CheckEditProperties ).BeginInit();
      SuspendLayout();
      //
      // Scrollable
      //
      Scrollable.BackColor = Color.Transparent;
      resources.ApplyResources( Scrollable, "Scrollable" );
      Scrollable.Name = "Scrollable";
      Scrollable.Panel.Controls.Add( Panel );
      //
      // Panel
      //
      resources.ApplyResources( Panel, "Panel" );
      Panel.BorderStyle = BorderStyles.NoBorder;
      Panel.ContentImageOffset = new Point( 0, 0 );
      Panel.Controls.Add( Table );
      Panel.Name = "Panel";
      //
      // Table
      //
      resources.ApplyResources( Table, "Table" );
      Table.Controls.Add( _isCritical, 0, 3 );
      Table.Controls.Add( _logMessage, 0, 2 );
      Table.Controls.Add( _title, 0, 1 );
      Table.Controls.Add( _actionType, 0, 0 );
      Table.LineColor = Color.Empty;
      Table.LineWidth = 0f;
      Table.Name = "Table";
      //
      // _logMessage
      //
      resources.ApplyResources( _logMessage, "_logMessage" );
      _logMessage.EditMaximumSize = new Size( 0, 0 );
      _logMessage.MemoEditProperties.PreferredHeightLinesCount = 6;
      _logMessage.Name = "_logMessage";
      //
      // _title
      //
      resources.ApplyResources( _title, "_title" );
      _title.EditMaximumSize = new Size( 380, 0 );
      _title.Name = "_title";
      //
      // _actionType
      //
      resources.ApplyResources( _actionType, "_actionType" );
      _actionType.EditMaximumSize = new Size( 380, 0 );
      _actionType.IconTextEditButtonMaximumSize = new Size( 0, 0 );
      _actionType.IconTextEditProperties.Image = null;
      _actionType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
      _actionType.IconTextEditProperties.ReadOnly = true;
      _actionType.IsButtonVisible = true;
      _actionType.Name = "_actionType";
      //
      // _isCritical
      //
      _isCritical.Appearance.BackColor = (Color) resources.GetObject( "_enableSubtitles.Appearance.BackColor" );
      _isCritical.Appearance.Options.UseBackColor = true;
      resources.ApplyResources( _isCritical, "_isCritical" );
      _isCritical.Checked = false;
      _isCritical.CheckEditProperties.AutoHeight = (bool) resources.GetObject( "_enableSubtitles.CheckEditProperties.AutoHeight" );
      _isCritical.CheckEditProperties.AutoWidth = true;
      _isCritical.CheckEditProperties.Caption = resources.GetString( "_enableSubtitles.CheckEditProperties.Caption" );
      _isCritical.CheckEditProperties.FullFocusRect = true;
      _isCritical.CheckStyle = (CheckStyles) ( -2 );
      _isCritical.IsDescriptionVisible = true;
      _isCritical.Name = "_isCritical";
      //
      // WriteToAuditLogActionDetailView
      //
      resources.ApplyResources( this, "$this" );
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add( Scrollable );
      Name = "WriteToAuditLogActionDetailView";
      Scrollable.Panel.ResumeLayout( false );
      Scrollable.Panel.PerformLayout();
      Scrollable.ResumeLayout( false );
      Scrollable.PerformLayout();
      ( (ISupportInitialize) Panel ).EndInit();
      Panel.ResumeLayout( false );
      Panel.PerformLayout();
      Table.ResumeLayout( false );
      Table.PerformLayout();
      ( (ISupportInitialize) _logMessage.MemoEditProperties ).EndInit();
      ( (ISupportInitialize) _title.TextEditProperties ).EndInit();
      ( (ISupportInitialize) _actionType.IconTextEditProperties ).EndInit();
      ( (ISupportInitialize) _isCritical.CheckEditProperties ).EndInit();
      ResumeLayout( false );
    }
  }
}
