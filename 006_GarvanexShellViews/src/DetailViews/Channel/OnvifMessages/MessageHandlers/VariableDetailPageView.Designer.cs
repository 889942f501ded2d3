using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers {
  partial class VariableDetailPageView {
    private System.ComponentModel.IContainer components = null;
    private Garvanex.Controls.Controls.GarvanexScrollableControl _container;
    private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
    private Garvanex.Controls.BaseUserControls.EditorWrapper _typeWrapper;
    private Garvanex.Controls.UserControls.GarvanexTextBox _title;
    private Garvanex.Controls.Controls.GarvanexLookupEdit _type;

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariableDetailPageView));
      this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
      this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
      this._typeWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
      this._type = new Garvanex.Controls.Controls.GarvanexLookupEdit();
      this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
      this._container.Panel.SuspendLayout();
      this._container.SuspendLayout();
      this._table.SuspendLayout();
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
      this._table.Controls.Add(this._typeWrapper, 0, 0);
      this._table.Controls.Add(this._title, 0, 1);
      this._table.LineColor = System.Drawing.Color.Empty;
      this._table.LineWidth = 0F;
      this._table.Name = "_table";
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
      this._type.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.False;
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
      // VariableDetailPageView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._container);
      this.Name = "VariableDetailPageView";
      this.Controls.SetChildIndex(this.Header, 0);
      this.Controls.SetChildIndex(this._container, 0);
      this._container.Panel.ResumeLayout(false);
      this._container.Panel.PerformLayout();
      this._container.ResumeLayout(false);
      this._container.PerformLayout();
      this._table.ResumeLayout(false);
      this._table.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._type.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
