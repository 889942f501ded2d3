using Garvanex.Controls;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
    public partial class DayItemView
    {
        private System.ComponentModel.IContainer components;

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _tableLayout;
        private EditorWrapper _dateWrapper;

        private Garvanex.Controls.Controls.GarvanexDateEdit _date;
        private Garvanex.Controls.BaseUserControls.EditorWrapper _dayWrapper;
        private Garvanex.Controls.Controls.GarvanexLookupEdit _day;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.UserCalendar.DayItemView));
            this._tableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._dateWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            this._date = new Garvanex.Controls.Controls.GarvanexDateEdit();
            this._dayWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            this._day = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this.Panel.SuspendLayout();
            this._tableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._date.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._day.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.Add(this._tableLayout);
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            // 
            // _tableLayout
            // 
            resources.ApplyResources(this._tableLayout, "_tableLayout");
            this._tableLayout.Controls.Add(this._dateWrapper, 0, 0);
            this._tableLayout.Controls.Add(this._dayWrapper, 0, 1);
            this._tableLayout.Name = "_tableLayout";
            // 
            // _dateWrapper
            // 
            resources.ApplyResources(this._dateWrapper, "_dateWrapper");
            this._dateWrapper.Content = this._date;
            this._dateWrapper.Name = "_dateWrapper";
            // 
            // _date
            // 
            this._date.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DateTime;
            this._date.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.EditorReadOnly;
            resources.ApplyResources(this._date, "_date");
            this._date.Name = "_date";
            this._date.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_date.Properties.Buttons"))))});
            this._date.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_date.Properties.CalendarTimeProperties.Buttons"))))});
            // 
            // _dayWrapper
            // 
            resources.ApplyResources(this._dayWrapper, "_dayWrapper");
            this._dayWrapper.Content = this._day;
            this._dayWrapper.Name = "_dayWrapper";
            // 
            // _day
            // 
            this._day.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Lookup;
            this._day.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.EditorReadOnly;
            resources.ApplyResources(this._day, "_day");
            this._day.Name = "_day";
            this._day.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_day.Properties.Buttons"))))});
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DayItemView";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._date.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._date.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._day.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
