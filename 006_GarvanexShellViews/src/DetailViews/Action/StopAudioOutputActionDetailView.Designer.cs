using System.ComponentModel;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public partial class StopAudioOutputActionDetailView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StopAudioOutputActionDetailView));
            this.Scrollable = new GarvanexScrollableControl();
            this.Panel = new GarvanexPanel();
            this.Table = new GarvanexTableLayoutPanel();
            this._target = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._actionType = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Scrollable
            // 
            this.Scrollable.Panel.Controls.Add(this.Panel);
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            this.Scrollable.TabStop = false;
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
            this.Table.Controls.Add(this._target, 0, 2);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.Name = "Table";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IconTextEditProperties.Image = null;
            this._target.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.None;
            this._target.IconTextEditProperties.ReadOnly = true;
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _actionType
            // 
            resources.ApplyResources(this._actionType, "_actionType");
            this._actionType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._actionType.Name = "_actionType";
            // 
            // StopAudioOutputActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "StopAudioOutputActionDetailView";
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private GarvanexScrollableControl Scrollable;
        private GarvanexPanel Panel;
        private GarvanexTableLayoutPanel Table;
        private Garvanex.Controls.UserControls.GarvanexTextBox _title;
        protected Garvanex.Controls.UserControls.GarvanexIconEditBox _actionType;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _target;
    }
}
