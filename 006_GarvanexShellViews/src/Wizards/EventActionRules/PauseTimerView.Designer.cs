using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    partial class PauseTimerView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GarvanexViewHeaderControl _header;
        private GarvanexScrollableControl _scrollable;
        private GarvanexTableLayoutPanel _table;
        private GarvanexLabel _pauseModeLabel;
        private GarvanexLine _pauseModeLine;
        private GarvanexRadioList _pauseMode;
        private GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
        private GarvanexWrapper _maxClipDurationWrapper;
        private GarvanexTimeSpanEdit _delay;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PauseTimerView));
            Garvanex.Controls.UserControls.RadioListItem radioListItem1 = new Garvanex.Controls.UserControls.RadioListItem();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._maxClipDurationWrapper = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._delay = new Garvanex.Controls.Controls.GarvanexTimeSpanEdit();
            this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._pauseModeLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._pauseModeLine = new Garvanex.Controls.UserControls.GarvanexLine();
            this._pauseMode = new Garvanex.Controls.UserControls.GarvanexRadioList();
            this._garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.Panel.SuspendLayout();
            this._maxClipDurationWrapper.Panel.SuspendLayout();
            this._maxClipDurationWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._delay.Properties)).BeginInit();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            this.SuspendLayout();
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._scrollable);
            this.Panel.Controls.Add(this._header);
            resources.ApplyResources(this.Panel, "Panel");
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
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.TitleAndCommands;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _maxClipDurationWrapper
            // 
            resources.ApplyResources(this._maxClipDurationWrapper, "_maxClipDurationWrapper");
            this._maxClipDurationWrapper.Name = "_maxClipDurationWrapper";
            resources.ApplyResources(this._maxClipDurationWrapper.Panel, "_maxClipDurationWrapper.Panel");
            this._maxClipDurationWrapper.Panel.Controls.Add(this._delay);
            this._maxClipDurationWrapper.Panel.Name = "Panel";
            this._maxClipDurationWrapper.PanelDockStyle = null;
            // 
            // _delay
            // 
            this._delay.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Editor;
            this._delay.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexWindowsUiEditor;
            resources.ApplyResources(this._delay, "_delay");
            this._delay.Name = "_delay";
            this._delay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._delay.Properties.Mask.EditMask = resources.GetString("_delay.Properties.Mask.EditMask");
            this._delay.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("_delay.Properties.Mask.UseMaskAsDisplayFormat")));
            this._delay.Properties.MaxDays = 1;
            this._delay.Properties.ValidateImmediately = true;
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
            this._table.Controls.Add(this._maxClipDurationWrapper, 0, 0);
            this._table.Controls.Add(this._pauseModeLabel, 0, 1);
            this._table.Controls.Add(this._pauseModeLine, 0, 2);
            this._table.Controls.Add(this._pauseMode, 0, 3);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _pauseModeLabel
            // 
            resources.ApplyResources(this._pauseModeLabel, "_pauseModeLabel");
            this._pauseModeLabel.Name = "_pauseModeLabel";
            // 
            // _pauseModeLine
            // 
            resources.ApplyResources(this._pauseModeLine, "_pauseModeLine");
            this._pauseModeLine.LineWidth = 1;
            this._pauseModeLine.Name = "_pauseModeLine";
            this._pauseModeLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _pauseMode
            // 
            resources.ApplyResources(this._pauseMode, "_pauseMode");
            radioListItem1.Description = "Item 1 Description";
            radioListItem1.Key = ((object)(1));
            radioListItem1.Text = "Item 1";
            this._pauseMode.Items.Add(radioListItem1);
            this._pauseMode.Name = "_pauseMode";
            this._pauseMode.SelectedValue = ((object)(1));
            // 
            // _garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            this._garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            this._garvanexTableLayoutPanel1.LineWidth = 0F;
            this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PauseTimerView";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this._maxClipDurationWrapper.Panel.ResumeLayout(false);
            this._maxClipDurationWrapper.ResumeLayout(false);
            this._maxClipDurationWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._delay.Properties)).EndInit();
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
