/*
 * Shows an editor for the parameters of one or more discovered devices (name, model, host, port,
 * credentials, server) and keeps it in sync with a DeviceParametersViewModel. The constructor
 * builds the layout, masks the port field and gives every editor a shared tint. BindViewModel then
 * adds the wiring: two-way field bindings, command bindings for the buttons, enable rules driven
 * by Items and IsMultiple, and per-property highlighting through PropertyUpdated. UnbindViewModel
 * clears that wiring. MyViewModel casts ViewModel, so a DeviceParametersViewModel must be assigned
 * before binding runs.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Grids;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.DeviceParameters
{
  public class DeviceParametersView : GarvanexXtraView
  {
    private System.ComponentModel.IContainer components;
    private GarvanexScrollableControl _scrollable;
    private GarvanexTableLayoutPanel _tableLayout;
    private GarvanexFlowLayoutPanel _commandFlowLayout;
    private GarvanexSimpleButton _cancelButton;
    private GarvanexSimpleButton _applyButton;
    private GarvanexLine _botomLine;
    private GarvanexTableLayoutPanel _innerTableLayout;
    private GarvanexIconEditBox _server;
    private GarvanexTextBox _deviceName;
    private GarvanexTextBox _host;
    private GarvanexTextBox _port;
    private GarvanexTextBox _username;
    private GarvanexTextBox _password;
    private GarvanexIconEditBox _model;

    public DeviceParametersView()
    {
      InitializeComponent();
      // The fields take the room the buttons leave (Mono can't read row styles from resources).
      _tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

      // The RegEx mask accepts only one or more digits, so the port field never holds letters. The
      // EditValueChanged handler below covers the empty case the mask allows.
      _port.TextEdit.Properties.Mask.EditMask = "\\d+";
      _port.TextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      _port.TextEdit.EditValueChanged += TextEdit_EditValueChanged;

      // The tint is set on every editor, but it only shows where PropertyUpdated sets
      // UseBackColor, so it marks changed fields.
      var color = Color.FromArgb(213, 234, 235);
      this._deviceName.TextEdit.Properties.Appearance.BackColor = color;
      this._model.GarvanexIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = color;
      this._server.GarvanexIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = color;
      this._host.TextEdit.Properties.Appearance.BackColor = color;
      this._port.TextEdit.Properties.Appearance.BackColor = color;
      this._username.TextEdit.Properties.Appearance.BackColor = color;
      this._password.TextEdit.Properties.Appearance.BackColor = color;
    }

    public DeviceParametersView(DeviceParametersViewModel myViewModel) : this()
    {
      ViewModel = myViewModel;
    }

    /// <summary>
    /// The cast throws InvalidCastException if ViewModel is some other type.
    /// </summary>
    private DeviceParametersViewModel MyViewModel { get { return (DeviceParametersViewModel)ViewModel; } }

    protected override void BindViewModel()
    {
      ControlBindings.AddCommandBinding(_applyButton, MyViewModel.ApplyCommand, BindingOptions.Enabled);
      ControlBindings.AddCommandBinding(_cancelButton, MyViewModel.CancelCommand, BindingOptions.Enabled);

      // Network device

      ControlBindings.AddBinding(_deviceName.TextEdit, x => x.EditValue, MyViewModel, x => x.DeviceName);
      ControlBindings.AddBinding(_model.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, MyViewModel, x => x.ModelName);
      ControlBindings.AddBinding(_model.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, MyViewModel, x => x.ModelImage);
      ControlBindings.AddCommandBinding(_model.GarvanexIconTextEditButton.SimpleButton, MyViewModel.ChangeModelCommand, BindingOptions.Enabled);
      // The model picker is disabled while several devices are edited at once (IsMultiple true).
      ControlBindings.AddOneWayBinding(_model.GarvanexIconTextEditButton, x => x.Enabled, MyViewModel, x => x.IsMultiple, x => !x);

      ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, MyViewModel, x => x.Host);
      ControlBindings.AddBinding(_port.TextEdit, x => x.EditValue, MyViewModel, x => x.Port);
      ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue, MyViewModel, x => x.Username);
      ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, MyViewModel, x => x.Password);

      // This re-runs whenever Items changes. All returns true for an empty Items, so the network
      // fields are enabled and the server picker stays enabled, because Any is false.
      ControlBindings.AddActionBinding(this, MyViewModel, x => x.Items, (view, model) =>
      {
        var isNetworkDevices = model.Items.All(x => x.IsNetworkDevice);

        _host.TextEdit.Enabled = isNetworkDevices;
        _port.TextEdit.Enabled = isNetworkDevices;
        _username.TextEdit.Enabled = isNetworkDevices;
        _password.TextEdit.Enabled = isNetworkDevices;

        _server.GarvanexIconTextEditButton.Enabled = !model.Items.Any(x => x.IsAttachedDevice);
      });

      // Attached device

      ControlBindings.AddBinding(_server.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, MyViewModel, x => x.ServerName);
      ControlBindings.AddBinding(_server.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, MyViewModel, x => x.ServerImage);
      ControlBindings.AddCommandBinding(_server.GarvanexIconTextEditButton.SimpleButton, MyViewModel.ChangeServerCommand, BindingOptions.Enabled);

      // Highlight

      ControlBindings.AddActionBinding
      (
        _deviceName.TextEdit,
        MyViewModel.DeviceNameProperty,
        x => x.IsChanged,
        PropertyUpdated
      );

      // Each highlight binding watches one aggregated property's IsChanged and calls
      // PropertyUpdated with that editor, so tint and placeholder follow that single property.
      ControlBindings.AddActionBinding
      (
        _model.GarvanexIconTextEditButton.IconTextEdit,
        MyViewModel.ModelProperty,
        x => x.IsChanged,
        PropertyUpdated
      );

      ControlBindings.AddActionBinding
      (
        _server.GarvanexIconTextEditButton.IconTextEdit,
        MyViewModel.ServerProperty,
        x => x.IsChanged,
        PropertyUpdated
      );

      ControlBindings.AddActionBinding
      (
        _host.TextEdit,
        MyViewModel.HostProperty,
        x => x.IsChanged,
        PropertyUpdated
      );

      ControlBindings.AddActionBinding
      (
        _port.TextEdit,
        MyViewModel.PortProperty,
        x => x.IsChanged,
        PropertyUpdated
      );

      ControlBindings.AddActionBinding
      (
        _username.TextEdit,
        MyViewModel.UsernameProperty,
        x => x.IsChanged,
        PropertyUpdated
      );

      ControlBindings.AddActionBinding
      (
        _password.TextEdit,
        MyViewModel.PasswordProperty,
        x => x.IsChanged,
        PropertyUpdated
      );

      // Disable always enabled controls

      ControlBindings.AddOneWayBinding(_deviceName, x => x.Enabled, MyViewModel, x => x.IsMultiple, x => !x);
      // These outer-box bindings act on top of the inner-editor flags set above. With IsMultiple
      // true, name, model, host, port and server stay disabled whatever Items holds, while
      // username and password keep following the network-device rule.
      ControlBindings.AddOneWayBinding(_model, x => x.Enabled, MyViewModel, x => x.IsMultiple, x => !x);
      ControlBindings.AddOneWayBinding(_host, x => x.Enabled, MyViewModel, x => x.IsMultiple, x => !x);
      ControlBindings.AddOneWayBinding(_port, x => x.Enabled, MyViewModel, x => x.IsMultiple, x => !x);
      ControlBindings.AddOneWayBinding(_server, x => x.Enabled, MyViewModel, x => x.IsMultiple, x => !x);

      // The server row appears only when the ScheduledAnalytics feature is present.
      _server.Visible = Globals.Features.Contains(Garvanex.Data.Feature.ScheduledAnalytics);

      ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = MyViewModel });
    }

    private void PropertyUpdated(BaseEdit e, Garvanex.Infrastructure.Bindings.AggregatedProperties.IProperty p)
    {
      // With IsChanged false the editor drops back to its normal background and the tint from the
      // constructor is hidden.
      e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
      // When IsValue is false, an empty editor shows the multiple-values text instead of staying
      // blank.
      e.Properties.NullText = p.IsValue ? string.Empty : Resources.DeviceParametersView_PropertyUpdated_MultipleValues;
    }

    private void TextEdit_EditValueChanged(object sender, EventArgs e)
    {
      TextEdit editor = (TextEdit)sender;
      // Only the port editor is subscribed here. Example: clearing "8080" to "" puts "8080" back
      // from OldEditValue, so the port can be edited but not left empty.
      if (Equals(editor.EditValue, string.Empty))
      {
        editor.EditValue = editor.OldEditValue;
      }
    }

    protected override void UnbindViewModel()
    {
      // This removes every binding added in BindViewModel, so a later bind starts from a clean
      // set.
      ControlBindings.Clear();
    }

    protected override void Dispose(bool disposing)
    {
      // Only the designer container is disposed here, and only on an explicit dispose, not from a
      // finalizer.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended on every panel until all controls are added. Inner rows run name 0,
    /// model 1, host 2, port 3, username 4, password 5, server 6. The outer table holds the scroll
    /// area in row 0, the line in row 1 and the buttons in row 2.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceParametersView));
      this._scrollable = new GarvanexScrollableControl();
      this._innerTableLayout = new GarvanexTableLayoutPanel();
      this._server = new GarvanexIconEditBox();
      this._deviceName = new GarvanexTextBox();
      this._host = new GarvanexTextBox();
      this._port = new GarvanexTextBox();
      this._username = new GarvanexTextBox();
      this._password = new GarvanexTextBox();
      this._model = new GarvanexIconEditBox();
      this._tableLayout = new GarvanexTableLayoutPanel();
      this._commandFlowLayout = new GarvanexFlowLayoutPanel();
      this._applyButton = new GarvanexSimpleButton();
      this._cancelButton = new GarvanexSimpleButton();
      this._botomLine = new GarvanexLine();
      this._scrollable.SuspendLayout();
      this._innerTableLayout.SuspendLayout();
      this._tableLayout.SuspendLayout();
      this._commandFlowLayout.SuspendLayout();
      this.SuspendLayout();
      // 
      // _scrollable
      // 
      this._scrollable.Panel.Controls.Add(this._innerTableLayout);
      resources.ApplyResources(this._scrollable, "_scrollable");
      this._scrollable.Name = "_scrollable";
      this._scrollable.TabStop = false;
      // 
      // _innerTableLayout
      // 
      resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
      this._innerTableLayout.Controls.Add(this._server, 0, 6);
      this._innerTableLayout.Controls.Add(this._deviceName, 0, 0);
      this._innerTableLayout.Controls.Add(this._host, 0, 2);
      this._innerTableLayout.Controls.Add(this._port, 0, 3);
      this._innerTableLayout.Controls.Add(this._username, 0, 4);
      this._innerTableLayout.Controls.Add(this._password, 0, 5);
      this._innerTableLayout.Controls.Add(this._model, 0, 1);
      this._innerTableLayout.Name = "_innerTableLayout";
      // 
      // _server
      // 
      resources.ApplyResources(this._server, "_server");
      this._server.EditMaximumSize = new Size(0, 0);
      this._server.IconTextEditButtonMaximumSize = new Size(0, 0);
      this._server.IsButtonVisible = true;
      this._server.Name = "_server";
      // 
      // _deviceName
      // 
      resources.ApplyResources(this._deviceName, "_deviceName");
      this._deviceName.EditMaximumSize = new Size(0, 0);
      this._deviceName.Name = "_deviceName";
      // 
      // _host
      // 
      resources.ApplyResources(this._host, "_host");
      this._host.EditMaximumSize = new Size(0, 0);
      this._host.Name = "_host";
      // 
      // _port
      // 
      resources.ApplyResources(this._port, "_port");
      this._port.EditMaximumSize = new Size(0, 0);
      this._port.Name = "_port";
      // 
      // _username
      // 
      resources.ApplyResources(this._username, "_username");
      this._username.EditMaximumSize = new Size(0, 0);
      this._username.Name = "_username";
      // 
      // _password
      // 
      resources.ApplyResources(this._password, "_password");
      this._password.EditMaximumSize = new Size(0, 0);
      this._password.Name = "_password";
      // 
      // _model
      // 
      resources.ApplyResources(this._model, "_model");
      this._model.EditMaximumSize = new Size(0, 0);
      this._model.IconTextEditButtonMaximumSize = new Size(0, 0);
      this._model.IsButtonVisible = true;
      this._model.Name = "_model";
      // 
      // _tableLayout
      // 
      resources.ApplyResources(this._tableLayout, "_tableLayout");
      this._tableLayout.Controls.Add(this._commandFlowLayout, 0, 2);
      this._tableLayout.Controls.Add(this._botomLine, 0, 1);
      this._tableLayout.Controls.Add(this._scrollable, 0, 0);
      this._tableLayout.Name = "_tableLayout";
      // 
      // _commandFlowLayout
      // 
      resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
      this._commandFlowLayout.Controls.Add(this._applyButton);
      this._commandFlowLayout.Controls.Add(this._cancelButton);
      this._commandFlowLayout.GarvanexControlProperties.ControlStyle = ControlStyleKind.CommandPanel;
      this._commandFlowLayout.Name = "_commandFlowLayout";
      // 
      // _applyButton
      // 
      resources.ApplyResources(this._applyButton, "_applyButton");
      this._applyButton.GarvanexControlProperties.ControlStyle = ControlStyleKind.CommandButton;
      this._applyButton.GarvanexControlProperties.UiStyleConrtollerStyle = Style.CommandButton;
      this._applyButton.Name = "_applyButton";
      this._applyButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      // 
      // _cancelButton
      // 
      resources.ApplyResources(this._cancelButton, "_cancelButton");
      this._cancelButton.GarvanexControlProperties.ControlStyle = ControlStyleKind.CommandButton;
      this._cancelButton.GarvanexControlProperties.UiStyleConrtollerStyle = Style.CommandButton;
      this._cancelButton.Name = "_cancelButton";
      this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      // 
      // _botomLine
      // 
      resources.ApplyResources(this._botomLine, "_botomLine");
      this._botomLine.LineWidth = 1;
      this._botomLine.Name = "_botomLine";
      this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
      // 
      // DeviceParametersView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this._tableLayout);
      this.Name = "DeviceParametersView";
      this._scrollable.ResumeLayout(false);
      this._scrollable.PerformLayout();
      this._innerTableLayout.ResumeLayout(false);
      this._innerTableLayout.PerformLayout();
      this._tableLayout.ResumeLayout(false);
      this._tableLayout.PerformLayout();
      this._commandFlowLayout.ResumeLayout(false);
      this._commandFlowLayout.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
