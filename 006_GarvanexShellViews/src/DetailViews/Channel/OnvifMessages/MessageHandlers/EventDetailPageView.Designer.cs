using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers {
  partial class EventDetailPageView {
    private System.ComponentModel.IContainer components = null;
    private Garvanex.Controls.Controls.GarvanexScrollableControl _container;
    private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
    private Garvanex.Controls.BaseUserControls.EditorWrapper _typeWrapper;
    private Garvanex.Controls.UserControls.GarvanexTextBox _title;
    private Garvanex.Controls.UserControls.GarvanexTextBox _id;
    private Garvanex.Controls.BaseUserControls.EditorWrapper _messageSourceWrapper;
    private Garvanex.Controls.Controls.GarvanexLookupEdit _messageSource;
    private Garvanex.Controls.Controls.GarvanexLookupEdit _type;
    private Garvanex.Controls.UserControls.GarvanexCheckBox _isEnabled;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventDetailPageView));
      this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
      this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
      this._isEnabled = new Garvanex.Controls.UserControls.GarvanexCheckBox();
      this._messageSourceWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
      this._messageSource = new Garvanex.Controls.Controls.GarvanexLookupEdit();
      this._id = new Garvanex.Controls.UserControls.GarvanexTextBox();
      this._typeWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
      this._type = new Garvanex.Controls.Controls.GarvanexLookupEdit();
      this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
      this._container.Panel.SuspendLayout();
      this._container.SuspendLayout();
      this._table.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._isEnabled.CheckEditProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._messageSource.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._id.TextEditProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._type.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
      this.SuspendLayout();
      // 
      // Header.ControlPanel
      // 
      resources.ApplyResources(this.Header, "Header");
      resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
      // 
      // _container
      // 
      this._container.BackColor = System.Drawing.Color.Transparent;
      this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
      resources.ApplyResources(this._container, "_container");
      this._container.Name = "_container";
      this._container.Panel.Controls.Add(this._table);
      // 
      // _table
      // 
      resources.ApplyResources(this._table, "_table");
      this._table.BackColor = System.Drawing.Color.Transparent;
      this._table.Controls.Add(this._isEnabled, 0, 3);
      this._table.Controls.Add(this._messageSourceWrapper, 0, 1);
      this._table.Controls.Add(this._id, 0, 4);
      this._table.Controls.Add(this._typeWrapper, 0, 0);
      this._table.Controls.Add(this._title, 0, 2);
      this._table.LineColor = System.Drawing.Color.Empty;
      this._table.LineWidth = 0F;
      this._table.Name = "_table";
      // 
      // _isEnabled
      // 
      this._isEnabled.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_isEnabled.Appearance.BackColor")));
      this._isEnabled.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this._isEnabled, "_isEnabled");
      this._isEnabled.Checked = false;
      this._isEnabled.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_isEnabled.CheckEditProperties.AutoHeight")));
      this._isEnabled.CheckEditProperties.AutoWidth = true;
      this._isEnabled.CheckEditProperties.Caption = resources.GetString("_isEnabled.CheckEditProperties.Caption");
      this._isEnabled.CheckEditProperties.FullFocusRect = true;
      this._isEnabled.CheckEditProperties.UseChangedBackColor = true;
      this._isEnabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
      this._isEnabled.IsDescriptionVisible = true;
      this._isEnabled.Name = "_isEnabled";
      // 
      // _messageSourceWrapper
      // 
      resources.ApplyResources(this._messageSourceWrapper, "_messageSourceWrapper");
      this._messageSourceWrapper.Content = this._messageSource;
      this._messageSourceWrapper.Name = "_messageSourceWrapper";
      // 
      // _messageSource
      // 
      this._messageSource.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ReadOnly;
      this._messageSource.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Domain;
      resources.ApplyResources(this._messageSource, "_messageSource");
      this._messageSource.Name = "_messageSource";
      this._messageSource.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
      this._messageSource.Properties.EmptyText = "";
      this._messageSource.Properties.HandleEmptyText = true;
      this._messageSource.Properties.HandleNotInList = true;
      this._messageSource.Properties.NullText = resources.GetString("_messageSource.Properties.NullText");
      this._messageSource.Properties.ReadOnly = true;
      // 
      // _id
      // 
      resources.ApplyResources(this._id, "_id");
      this._id.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._id.Name = "_id";
      this._id.TextEditProperties.ReadOnly = true;
      // 
      // _typeWrapper
      // 
      resources.ApplyResources(this._typeWrapper, "_typeWrapper");
      this._typeWrapper.Content = this._type;
      this._typeWrapper.Name = "_typeWrapper";
      // 
      // _type
      // 
      this._type.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ReadOnly;
      this._type.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Domain;
      resources.ApplyResources(this._type, "_type");
      this._type.Name = "_type";
      this._type.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
      this._type.Properties.EmptyText = "";
      this._type.Properties.HandleEmptyText = true;
      this._type.Properties.HandleNotInList = true;
      this._type.Properties.NullText = resources.GetString("_type.Properties.NullText");
      this._type.Properties.ReadOnly = true;
      // 
      // _title
      // 
      resources.ApplyResources(this._title, "_title");
      this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._title.Name = "_title";
      // 
      // EventDetailPageView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._container);
      this.Name = "EventDetailPageView";
      this.Controls.SetChildIndex(this.Header, 0);
      this.Controls.SetChildIndex(this._container, 0);
      this._container.Panel.ResumeLayout(false);
      this._container.Panel.PerformLayout();
      this._container.ResumeLayout(false);
      this._container.PerformLayout();
      this._table.ResumeLayout(false);
      this._table.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._isEnabled.CheckEditProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._messageSource.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._id.TextEditProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._type.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
