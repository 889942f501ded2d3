using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard {
    partial class ActiveGuardEventsPageView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActiveGuardEventsPageView));
			this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
			this._warning = new Garvanex.Controls.UserControls.GarvanexBorder();
			this._warningLabel = new Garvanex.Controls.Controls.GarvanexLabel();
			this._splitter = new Garvanex.Controls.Controls.GarvanexSplitterControl();
			this._tableView = new Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard.ActiveGuardEventsTableView();
			this._editorView = new Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard.ActiveGuardEventsEditorView();
			this._warning.Panel.SuspendLayout();
			this._warning.SuspendLayout();
			this.SuspendLayout();
			// 
			// _header
			// 
			resources.ApplyResources(this._header, "_header");
			// 
			// _header.Panel
			// 
			resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
			this._header.ControlPanel.Name = "Panel";
			this._header.DrawLine = true;
			this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Edit;
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			// 
			// _warning
			// 
			this._warning.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_warning.Appearance.BackColor")));
			this._warning.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._warning, "_warning");
			this._warning.Borders = Garvanex.Controls.UserControls.Borders.Left;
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
			this._warningLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelTabParagraph;
			this._warningLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelParagraphInverted;
			this._warningLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this._warningLabel.Name = "_warningLabel";
			// 
			// _splitter
			// 
			resources.ApplyResources(this._splitter, "_splitter");
			this._splitter.Name = "_splitter";
			this._splitter.TabStop = false;
			// 
			// _tableView
			// 
			resources.ApplyResources(this._tableView, "_tableView");
			this._tableView.Name = "_tableView";
			// 
			// _editorView
			// 
			resources.ApplyResources(this._editorView, "_editorView");
			this._editorView.Name = "_editorView";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._tableView);
			this.Controls.Add(this._splitter);
			this.Controls.Add(this._editorView);
			this.Controls.Add(this._header);
			this.Controls.Add(this._warning);
			this.Name = "ActiveGuardEventsPageView";
			this._warning.Panel.ResumeLayout(false);
			this._warning.Panel.PerformLayout();
			this._warning.ResumeLayout(false);
			this._warning.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #endregion

        private ActiveGuardEventsEditorView _editorView;
        private GarvanexSplitterControl _splitter;
        private ActiveGuardEventsTableView _tableView;
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private Garvanex.Controls.UserControls.GarvanexBorder _warning;
        private GarvanexLabel _warningLabel;
    }
}
