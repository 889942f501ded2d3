using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Helpers.StyleControllers;
namespace Garvanex.Shell.Views.Common
{
    public partial class CreateReplicationView
    {
        private IContainer components;
        private GarvanexTableLayoutPanel _table;
        private GarvanexViewHeaderControl _header;

        private GarvanexIconEditBox _server;
        private GarvanexIconEditBox _recordingConfig;
        private DialogViewFooterControl _footer;
        private GarvanexTextBox _replicationOffsetDays;
        private GarvanexLabel _warningLabel;
        private GarvanexIconEditBox _folderId;
        private GarvanexIconEditBox _model;
        private GarvanexIconEditBox _mainstreamStorage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof (Garvanex.Shell.Views.Common.CreateReplicationView));
            this._header = new GarvanexViewHeaderControl();
            this._footer = new DialogViewFooterControl();
            this._table = new GarvanexTableLayoutPanel();
            this._model = new GarvanexIconEditBox();
            this._folderId = new GarvanexIconEditBox();
            this._warningLabel = new GarvanexLabel();
            this._replicationOffsetDays = new GarvanexTextBox();
            this._recordingConfig = new GarvanexIconEditBox();
            this._server = new GarvanexIconEditBox();
            this._mainstreamStorage = new GarvanexIconEditBox();
            this._footer.SuspendLayout();
            this._table.SuspendLayout();
            ((ISupportInitialize) (this._model.IconTextEditProperties)).BeginInit();
            ((ISupportInitialize) (this._folderId.IconTextEditProperties)).BeginInit();
            ((ISupportInitialize) (this._replicationOffsetDays.TextEditProperties)).BeginInit();
            ((ISupportInitialize) (this._recordingConfig.IconTextEditProperties)).BeginInit();
            ((ISupportInitialize) (this._server.IconTextEditProperties)).BeginInit();
            ((ISupportInitialize) (this._mainstreamStorage.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = GarvanexViewHeaderControl.ViewHeaderControlMode.BoldLabel;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";

            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.BackColor = Color.WhiteSmoke;
            this._footer.Panel.Name = "Panel";

            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._mainstreamStorage, 0, 4);
            this._table.Controls.Add(this._model, 0, 1);
            this._table.Controls.Add(this._folderId, 0, 0);
            this._table.Controls.Add(this._warningLabel, 0, 6);
            this._table.Controls.Add(this._replicationOffsetDays, 0, 5);
            this._table.Controls.Add(this._recordingConfig, 0, 3);
            this._table.Controls.Add(this._server, 0, 2);
            this._table.LineColor = Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";

            resources.ApplyResources(this._model, "_model");
            this._model.EditMaximumSize = new Size(380, 0);
            this._model.IconTextEditButtonMaximumSize = new Size(0, 0);
            this._model.IconTextEditProperties.Image = null;
            this._model.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Center;
            this._model.IconTextEditProperties.ReadOnly = true;
            this._model.IsButtonVisible = true;
            this._model.Name = "_model";

            resources.ApplyResources(this._folderId, "_folderId");
            this._folderId.EditMaximumSize = new Size(380, 0);
            this._folderId.IconTextEditButtonMaximumSize = new Size(0, 0);
            this._folderId.IconTextEditProperties.Image = null;
            this._folderId.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Center;
            this._folderId.IconTextEditProperties.ReadOnly = true;
            this._folderId.IsButtonVisible = true;
            this._folderId.Name = "_folderId";

            this._warningLabel.Appearance.Image = Images.icon_16_yellow_alert;
            this._warningLabel.Appearance.ImageAlign = ContentAlignment.TopLeft;
            resources.ApplyResources(this._warningLabel, "_warningLabel");
            this._warningLabel.GarvanexControlProperties.ControlStyle = ControlStyleKind.MessageHighlight;
            this._warningLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Style.LabelAlert;
            this._warningLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._warningLabel.Name = "_warningLabel";

            resources.ApplyResources(this._replicationOffsetDays, "_replicationOffsetDays");
            this._replicationOffsetDays.EditMaximumSize = new Size(380, 0);
            this._replicationOffsetDays.Name = "_replicationOffsetDays";

            resources.ApplyResources(this._recordingConfig, "_recordingConfig");
            this._recordingConfig.EditMaximumSize = new Size(380, 0);
            this._recordingConfig.IconTextEditButtonMaximumSize = new Size(0, 0);
            this._recordingConfig.IconTextEditProperties.Image = null;
            this._recordingConfig.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Center;
            this._recordingConfig.IconTextEditProperties.ReadOnly = true;
            this._recordingConfig.IsButtonVisible = true;
            this._recordingConfig.Name = "_recordingConfig";
            this._recordingConfig.OverridePreferredSize = true;

            resources.ApplyResources(this._server, "_server");
            this._server.EditMaximumSize = new Size(380, 0);
            this._server.IconTextEditButtonMaximumSize = new Size(0, 0);
            this._server.IconTextEditProperties.Image = null;
            this._server.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Center;
            this._server.IconTextEditProperties.ReadOnly = true;
            this._server.IsButtonVisible = true;
            this._server.Name = "_server";
            this._server.OverridePreferredSize = true;

            resources.ApplyResources(this._mainstreamStorage, "_mainstreamStorage");
            this._mainstreamStorage.EditMaximumSize = new Size(380, 0);
            this._mainstreamStorage.IconTextEditButtonMaximumSize = new Size(0, 0);
            this._mainstreamStorage.IconTextEditProperties.Image = null;
            this._mainstreamStorage.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Center;
            this._mainstreamStorage.IconTextEditProperties.ReadOnly = true;
            this._mainstreamStorage.IsButtonVisible = true;
            this._mainstreamStorage.Name = "_mainstreamStorage";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "CreateReplicationView";
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((ISupportInitialize) (this._model.IconTextEditProperties)).EndInit();
            ((ISupportInitialize) (this._folderId.IconTextEditProperties)).EndInit();
            ((ISupportInitialize) (this._replicationOffsetDays.TextEditProperties)).EndInit();
            ((ISupportInitialize) (this._recordingConfig.IconTextEditProperties)).EndInit();
            ((ISupportInitialize) (this._server.IconTextEditProperties)).EndInit();
            ((ISupportInitialize) (this._mainstreamStorage.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
