namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.MotionDetector
{
    partial class MotionDetectorEditorView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.GarvanexLine _line1;
        private Garvanex.Controls.Controls.GarvanexScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _commandFlowLayout;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _cancelButton;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _applyButton;
        private Garvanex.Controls.Controls.GarvanexLabel _countLabel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.GarvanexWrapper _sensitivityWrapper;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _useLowResolution;
        private Garvanex.Controls.UserControls.GarvanexTextBox _timeInterval;
        private Garvanex.Controls.UserControls.GarvanexLookupEditBox2 _mode;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _sensitivityTable;
        private Garvanex.Controls.Controls.GarvanexTrackBarControl _sensitivityTrackBar;
        private Garvanex.Controls.Controls.GarvanexTextEdit _sensitivity;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.MotionDetector.MotionDetectorEditorView));
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel1 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel2 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel3 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel4 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel5 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel6 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel7 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel8 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel9 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel10 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel11 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            this._sensitivityWrapper = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._useLowResolution = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._timeInterval = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._mode = new Garvanex.Controls.UserControls.GarvanexLookupEditBox2();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._applyButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._cancelButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._countLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._line1 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._sensitivityTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._sensitivityTrackBar = new Garvanex.Controls.Controls.GarvanexTrackBarControl();
            this._sensitivity = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._sensitivityWrapper.Panel.SuspendLayout();
            this._sensitivityWrapper.SuspendLayout();
            this._garvanexTableLayoutPanel1.SuspendLayout();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._useLowResolution.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeInterval.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mode.LookUpEditProperties)).BeginInit();
            this._commandFlowLayout.SuspendLayout();
            this._sensitivityTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivityTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivityTrackBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivity.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _sensitivityWrapper
            // 
            resources.ApplyResources(this._sensitivityWrapper, "_sensitivityWrapper");
            this._sensitivityWrapper.Name = "_sensitivityWrapper";
            // 
            // _sensitivityWrapper.Panel
            // 
            resources.ApplyResources(this._sensitivityWrapper.Panel, "_sensitivityWrapper.Panel");
            this._sensitivityWrapper.Panel.Controls.Add(this._sensitivityTable);
            this._sensitivityWrapper.Panel.Name = "Panel";
            this._sensitivityWrapper.PanelDockStyle = null;
            // 
            // _garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            this._garvanexTableLayoutPanel1.Controls.Add(this._scrollable, 0, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this._commandFlowLayout, 0, 2);
            this._garvanexTableLayoutPanel1.Controls.Add(this._line1, 0, 1);
            this._garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            this._garvanexTableLayoutPanel1.LineWidth = 0F;
            this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            // 
            // _scrollable
            // 
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._table);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._sensitivityWrapper, 0, 2);
            this._table.Controls.Add(this._useLowResolution, 0, 3);
            this._table.Controls.Add(this._timeInterval, 0, 1);
            this._table.Controls.Add(this._mode, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _useLowResolution
            // 
            resources.ApplyResources(this._useLowResolution, "_useLowResolution");
            this._useLowResolution.Checked = false;
            this._useLowResolution.CheckEditProperties.Caption = resources.GetString("_useLowResolution.CheckEditProperties.Caption");
            this._useLowResolution.CheckEditProperties.NullText = resources.GetString("_useLowResolution.CheckEditProperties.NullText");
            this._useLowResolution.CheckEditProperties.UseChangedBackColor = true;
            this._useLowResolution.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._useLowResolution.IsDescriptionVisible = true;
            this._useLowResolution.Name = "_useLowResolution";
            // 
            // _timeInterval
            // 
            resources.ApplyResources(this._timeInterval, "_timeInterval");
            this._timeInterval.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._timeInterval.Name = "_timeInterval";
            this._timeInterval.TextEditProperties.NullText = resources.GetString("_timeInterval.TextEditProperties.NullText");
            this._timeInterval.TextEditProperties.UseChangedBackColor = true;
            // 
            // _mode
            // 
            resources.ApplyResources(this._mode, "_mode");
            this._mode.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._mode.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_mode.LookUpEditProperties.Buttons"))))});
            this._mode.LookUpEditProperties.NullText = resources.GetString("_mode.LookUpEditProperties.NullText");
            this._mode.LookUpEditProperties.UseChangedBackColor = true;
            this._mode.Name = "_mode";
            // 
            // _commandFlowLayout
            // 
            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            this._commandFlowLayout.Controls.Add(this._applyButton);
            this._commandFlowLayout.Controls.Add(this._cancelButton);
            this._commandFlowLayout.Controls.Add(this._countLabel);
            this._commandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailedFlowLayout;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _applyButton
            // 
            resources.ApplyResources(this._applyButton, "_applyButton");
            this._applyButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._applyButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DetailedApplyButton;
            this._applyButton.Name = "_applyButton";
            this._applyButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._cancelButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DetailedApplyButton;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _countLabel
            // 
            this._countLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._countLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DetailedTextEdit;
            resources.ApplyResources(this._countLabel, "_countLabel");
            this._countLabel.Name = "_countLabel";
            // 
            // _line1
            // 
            resources.ApplyResources(this._line1, "_line1");
            this._line1.LineWidth = 1;
            this._line1.Name = "_line1";
            this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _sensitivityTable
            // 
            resources.ApplyResources(this._sensitivityTable, "_sensitivityTable");
            this._sensitivityTable.Controls.Add(this._sensitivityTrackBar, 0, 0);
            this._sensitivityTable.Controls.Add(this._sensitivity, 1, 0);
            this._sensitivityTable.LineColor = System.Drawing.Color.Empty;
            this._sensitivityTable.LineWidth = 0F;
            this._sensitivityTable.Name = "_sensitivityTable";
            // 
            // _sensitivityTrackBar
            // 
            resources.ApplyResources(this._sensitivityTrackBar, "_sensitivityTrackBar");
            this._sensitivityTrackBar.Name = "_sensitivityTrackBar";
            this._sensitivityTrackBar.Properties.AutoSize = false;
            this._sensitivityTrackBar.Properties.LabelAppearance.Options.UseTextOptions = true;
            this._sensitivityTrackBar.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(trackBarLabel1, "trackBarLabel1");

            resources.ApplyResources(trackBarLabel2, "trackBarLabel2");
            trackBarLabel2.Value = 100;

            resources.ApplyResources(trackBarLabel3, "trackBarLabel3");
            trackBarLabel3.Value = 200;

            resources.ApplyResources(trackBarLabel4, "trackBarLabel4");
            trackBarLabel4.Value = 300;

            resources.ApplyResources(trackBarLabel5, "trackBarLabel5");
            trackBarLabel5.Value = 400;

            resources.ApplyResources(trackBarLabel6, "trackBarLabel6");
            trackBarLabel6.Value = 500;

            resources.ApplyResources(trackBarLabel7, "trackBarLabel7");
            trackBarLabel7.Value = 600;

            resources.ApplyResources(trackBarLabel8, "trackBarLabel8");
            trackBarLabel8.Value = 700;

            resources.ApplyResources(trackBarLabel9, "trackBarLabel9");
            trackBarLabel9.Value = 800;

            resources.ApplyResources(trackBarLabel10, "trackBarLabel10");
            trackBarLabel10.Value = 900;

            resources.ApplyResources(trackBarLabel11, "trackBarLabel11");
            trackBarLabel11.Value = 1000;
            this._sensitivityTrackBar.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
            trackBarLabel1,
            trackBarLabel2,
            trackBarLabel3,
            trackBarLabel4,
            trackBarLabel5,
            trackBarLabel6,
            trackBarLabel7,
            trackBarLabel8,
            trackBarLabel9,
            trackBarLabel10,
            trackBarLabel11});
            this._sensitivityTrackBar.Properties.LookAndFeel.SkinName = "GARVANEX Default";
            this._sensitivityTrackBar.Properties.Maximum = 1000;
            this._sensitivityTrackBar.Properties.ShowLabels = true;
            this._sensitivityTrackBar.Properties.ShowValueToolTip = true;
            this._sensitivityTrackBar.Properties.TickFrequency = 10;
            this._sensitivityTrackBar.Properties.UseChangedBackColor = true;
            // 
            // _sensitivity
            // 
            this._sensitivity.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ReadWriteTextBox;
            this._sensitivity.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DetailedTextEdit;
            resources.ApplyResources(this._sensitivity, "_sensitivity");
            this._sensitivity.Name = "_sensitivity";
            this._sensitivity.Properties.NullText = resources.GetString("_sensitivity.Properties.NullText");
            this._sensitivity.Properties.UseChangedBackColor = true;
            // 
            // MotionDetectorEditorView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._garvanexTableLayoutPanel1);
            this.Name = "MotionDetectorEditorView";
            this._sensitivityWrapper.Panel.ResumeLayout(false);
            this._sensitivityWrapper.Panel.PerformLayout();
            this._sensitivityWrapper.ResumeLayout(false);
            this._sensitivityWrapper.PerformLayout();
            this._garvanexTableLayoutPanel1.ResumeLayout(false);
            this._garvanexTableLayoutPanel1.PerformLayout();
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._useLowResolution.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeInterval.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mode.LookUpEditProperties)).EndInit();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this._sensitivityTable.ResumeLayout(false);
            this._sensitivityTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivityTrackBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivityTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivity.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
