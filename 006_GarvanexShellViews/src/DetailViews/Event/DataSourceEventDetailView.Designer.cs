namespace Garvanex.Shell.Views.DetailViews.Event;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using CentralServer;
using Garvanex.Data.Localization;

partial class DataSourceEventDetailView
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new(typeof(DataSourceEventDetailView));
        Scrollable = new GarvanexScrollableControl();
        Panel = new GarvanexPanel();
        Table = new GarvanexTableLayoutPanel();
        _eventId = new GarvanexTextBox();
        _source = new GarvanexIconEditBox();
        _title = new GarvanexTextBox();
        _eventType = new GarvanexIconEditBox();
        Scrollable.SuspendLayout();
        ((ISupportInitialize)Panel).BeginInit();
        Panel.SuspendLayout();
        Table.SuspendLayout();
        ((ISupportInitialize)_eventId.TextEditProperties).BeginInit();
        ((ISupportInitialize)_source.IconTextEditProperties).BeginInit();
        ((ISupportInitialize)_title.TextEditProperties).BeginInit();
        SuspendLayout();
        // 
        // Scrollable
        // 
        Scrollable.Panel.Controls.Add(Panel);
        resources.ApplyResources(Scrollable, "Scrollable");
        Scrollable.Name = "Scrollable";
        Scrollable.TabStop = false;
        // 
        // Panel
        // 
        resources.ApplyResources(Panel, "Panel");
        Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        Panel.ContentImageOffset = new Point(0, 0);
        Panel.Controls.Add(Table);
        Panel.Name = "Panel";
        // 
        // Table
        // 
        resources.ApplyResources(Table, "Table");
        Table.Controls.Add(_eventId, 0, 3);
        Table.Controls.Add(_source, 0, 2);
        Table.Controls.Add(_title, 0, 1);
        Table.Controls.Add(_eventType, 0, 0);
        Table.Name = "Table";
        // 
        // _eventId
        // 
        resources.ApplyResources(_eventId, "_eventId");
        _eventId.EditMaximumSize = new Size(380, 0);
        _eventId.Name = "_eventId";
        // 
        // _source
        // 
        resources.ApplyResources(_source, "_source");
        _source.EditMaximumSize = new Size(380, 0);
        _source.IconTextEditButtonMaximumSize = new Size(0, 0);
        // 
        // _source.IconTextEditProperties
        // 
        _source.IconTextEditProperties.Image = null;
        _source.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
        _source.IconTextEditProperties.ReadOnly = true;
        _source.IsButtonVisible = true;
        _source.Name = "_source";
        // 
        // _title
        // 
        resources.ApplyResources(_title, "_title");
        _title.EditMaximumSize = new Size(380, 0);
        _title.Name = "_title";
        // 
        // _eventType
        // 
        resources.ApplyResources(_eventType, "_eventType");
        _eventType.EditMaximumSize = new Size(380, 0);
        _eventType.Name = "_eventType";
        // 
        // DataSourceEventDetailView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(Scrollable);
        Name = "DataSourceEventDetailView";
        Scrollable.ResumeLayout(false);
        Scrollable.PerformLayout();
        ((ISupportInitialize)Panel).EndInit();
        Panel.ResumeLayout(false);
        Panel.PerformLayout();
        Table.ResumeLayout(false);
        Table.PerformLayout();
        ((ISupportInitialize)_eventId.TextEditProperties).EndInit();
        ((ISupportInitialize)_source.IconTextEditProperties).EndInit();
        ((ISupportInitialize)_title.TextEditProperties).EndInit();
        ResumeLayout(false);
    }

    #endregion

    private GarvanexScrollableControl Scrollable;
    private GarvanexPanel Panel;
    private GarvanexTableLayoutPanel Table;
    private GarvanexIconEditBox _source;
    private GarvanexTextBox _title;
    protected GarvanexIconEditBox _eventType;
    private GarvanexTextBox _eventId;
}
