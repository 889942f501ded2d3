namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class InputsConfigurationView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Garvanex.Controls.Controls.GarvanexScrollableControl _container;
        private InputsTableView _inputsTable;
        private Garvanex.Controls.Controls.GarvanexSplitterControl _splitter;
        private InputEditorView _editorView;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputsConfigurationView));
            this._warning = new Garvanex.Controls.UserControls.GarvanexBorder();
            this._warningLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._splitter = new Garvanex.Controls.Controls.GarvanexSplitterControl();
            this._inputsTable = new Garvanex.Shell.Views.DetailViews.Channel.InputsTableView();
            this._editorView = new Garvanex.Shell.Views.DetailViews.Channel.InputEditorView();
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
            this._container.Panel.Controls.Add(this._splitter);
            this._container.Panel.Controls.Add(this._inputsTable);
            this._container.Panel.Controls.Add(this._editorView);
            this._container.Panel.Controls.Add(this._warning);
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            this._container.TabStop = false;
            // 
            // _splitter
            // 
            resources.ApplyResources(this._splitter, "_splitter");
            this._splitter.Name = "_splitter";
            this._splitter.TabStop = false;
            // 
            // _inputsTable
            // 
            resources.ApplyResources(this._inputsTable, "_inputsTable");
            this._inputsTable.Name = "_inputsTable";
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
            this.Name = "InputsConfigurationView";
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
