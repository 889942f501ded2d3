namespace Garvanex.Shell.Views.DetailViews.Event
{
    partial class SmsMessageReceivedEventDetailView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsMessageReceivedEventDetailView));
            this.Scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this.Table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._isRegExp = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._text = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._phone = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._source = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._eventType = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this.Scrollable.Panel.SuspendLayout();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isRegExp.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._text.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._phone.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._eventType.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Scrollable
            // 
            this.Scrollable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            this.Scrollable.Panel.Controls.Add(this.Panel);
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this.Panel.Controls.Add(this.Table);
            this.Panel.Name = "Panel";
            // 
            // Table
            // 
            resources.ApplyResources(this.Table, "Table");
            this.Table.Controls.Add(this._isRegExp, 0, 5);
            this.Table.Controls.Add(this._text, 0, 4);
            this.Table.Controls.Add(this._phone, 0, 3);
            this.Table.Controls.Add(this._source, 0, 2);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._eventType, 0, 0);
            this.Table.Name = "Table";
            // 
            // _isRegExp
            // 
            resources.ApplyResources(this._isRegExp, "_isRegExp");
            this._isRegExp.Checked = false;
            this._isRegExp.CheckEditProperties.Caption = resources.GetString("_isRegExp.CheckEditProperties.Caption");
            this._isRegExp.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._isRegExp.IsDescriptionVisible = true;
            this._isRegExp.Name = "_isRegExp";
            // 
            // _text
            // 
            resources.ApplyResources(this._text, "_text");
            this._text.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._text.Name = "_text";
            // 
            // _phone
            // 
            resources.ApplyResources(this._phone, "_phone");
            this._phone.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._phone.Name = "_phone";
            // 
            // _source
            // 
            resources.ApplyResources(this._source, "_source");
            this._source.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._source.IconTextEditProperties.Image = null;
            this._source.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._source.IconTextEditProperties.ReadOnly = true;
            this._source.IsButtonVisible = true;
            this._source.Name = "_source";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _eventType
            // 
            resources.ApplyResources(this._eventType, "_eventType");
            this._eventType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._eventType.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._eventType.IconTextEditProperties.Image = null;
            this._eventType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._eventType.IconTextEditProperties.ReadOnly = true;
            this._eventType.IsButtonVisible = true;
            this._eventType.Name = "_eventType";
            // 
            // SmsMessageReceivedEventDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "SmsMessageReceivedEventDetailView";
            this.Scrollable.Panel.ResumeLayout(false);
            this.Scrollable.Panel.PerformLayout();
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isRegExp.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._text.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._phone.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._eventType.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }

        private Garvanex.Controls.Controls.GarvanexScrollableControl Scrollable;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel Table;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _source;
        private Garvanex.Controls.UserControls.GarvanexTextBox _title;
        protected Garvanex.Controls.UserControls.GarvanexIconEditBox _eventType;
        private Garvanex.Controls.Controls.GarvanexPanel Panel;
        private Garvanex.Controls.UserControls.GarvanexTextBox _phone;
        private Garvanex.Controls.UserControls.GarvanexTextBox _text;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _isRegExp;
    }
}
