namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class OutputsConfigurationView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Garvanex.Controls.Controls.GarvanexScrollableControl _container;
        private OutputsTableView _outputsTable;
        private Garvanex.Controls.Controls.GarvanexSplitterControl _splitter;
        private OutputEditorView _editorView;
        private Garvanex.Controls.UserControls.GarvanexBorder _warning;
        private Garvanex.Controls.Controls.GarvanexLabel _warningLabel;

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputsConfigurationView));
            this._warning = new Garvanex.Controls.UserControls.GarvanexBorder();
            this._warningLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._outputsTable = new Garvanex.Shell.Views.DetailViews.Channel.OutputsTableView();
            this._splitter = new Garvanex.Controls.Controls.GarvanexSplitterControl();
            this._editorView = new Garvanex.Shell.Views.DetailViews.Channel.OutputEditorView();
            this._warning.Panel.SuspendLayout();
            this._warning.SuspendLayout();
            this._container.SuspendLayout();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // _warning
            // 
            this._warning.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_warning.Appearance.BackColor")));
            this._warning.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._warning, "_warning");
            this._warning.Borders = Garvanex.Controls.UserControls.Borders.Bottom;
            this._warning.Name = "_warning";
            // 
            // _warning.Panel
            // 
            resources.ApplyResources(this._warning.Panel, "_warning.Panel");
            this._warning.Panel.BackColor = System.Drawing.Color.Transparent;
            this._warning.Panel.Controls.Add(this._warningLabel);
            this._warning.Panel.Name = "Panel";
            // 
            // _warningLabel
            // 
            this._warningLabel.Appearance.Image = global::Garvanex.Images.icon_16_yellow_alert;
            this._warningLabel.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            resources.ApplyResources(this._warningLabel, "_warningLabel");
            this._warningLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Warning_Small;
            this._warningLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Warning_Backcolor;
            this._warningLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._warningLabel.Name = "_warningLabel";
            // 
            // _container
            // 
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            this._container.Panel.Controls.Add(this._outputsTable);
            this._container.Panel.Controls.Add(this._splitter);
            this._container.Panel.Controls.Add(this._editorView);
            this._container.Panel.Controls.Add(this._warning);
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            this._container.TabStop = false;
            // 
            // _outputsTable
            // 
            resources.ApplyResources(this._outputsTable, "_outputsTable");
            this._outputsTable.Name = "_outputsTable";
            // 
            // _splitter
            // 
            resources.ApplyResources(this._splitter, "_splitter");
            this._splitter.Name = "_splitter";
            this._splitter.TabStop = false;
            // 
            // _editorView
            // 
            resources.ApplyResources(this._editorView, "_editorView");
            this._editorView.Name = "_editorView";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._container);
            this.Name = "OutputsConfigurationView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._warning.Panel.ResumeLayout(false);
            this._warning.Panel.PerformLayout();
            this._warning.ResumeLayout(false);
            this._warning.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
