using System;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Tag;

public class TagDetailView : DetailPageView
{
    private object _viewModel;

    private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayoutPanel;
    private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
    private Garvanex.Controls.UserControls.GarvanexTextBox _title;
    private Garvanex.Controls.UserControls.GarvanexWrapper _colorWrapper;
    private Garvanex.Controls.Controls.GarvanexSolidColorEdit _color;
    private Garvanex.Controls.UserControls.GarvanexWrapper _flagsWrapper;
    private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel garvanexFlowLayoutPanel1;
    private Garvanex.Controls.Controls.GarvanexCheckEdit _flagsLPR;
    private Garvanex.Controls.Controls.GarvanexCheckEdit _flagsFR;

    private System.ComponentModel.IContainer components = null;

    public TagDetailView()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Property for getting and assigning view model.
    /// </summary>
    public override object ViewModel
    {
        get => this._viewModel;
        set => this._viewModel = (TagDetailViewModel)value;
    }

    /// <inheritdoc/>
    protected override void OnLoad(EventArgs e)
    {
        if (this.DesignMode) return;

        base.OnLoad(e);
        this.BindViewModel();
        new Garvanex.Controls.Helpers.DxPropertyErrorManager(this)
        {
            DataSource = this.ViewModel
        };
    }

    /// <summary>
    /// Bind the view model with the control.
    /// </summary>
    private void BindViewModel()
    {
        var viewModel = (TagDetailViewModel)this.ViewModel;

        this.ControlBindings.AddBinding(this._title.TextEdit, x => x.EditValue, viewModel, x => x.Title);
        this.ControlBindings.AddBinding(this._color, x => x.EditValue, viewModel, x => x.Color);
        this.ControlBindings.AddBinding(this._flagsLPR, x => x.EditValue, viewModel, x => x.IsLpr);
        this.ControlBindings.AddBinding(this._flagsFR, x => x.EditValue, viewModel, x => x.IsFr);

        // Field names is used to get value the caption
        viewModel.FieldNames["Title"] = this._title.Caption; 
    }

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TagDetailView));
            this._colorWrapper = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._color = new Garvanex.Controls.Controls.GarvanexSolidColorEdit();
            this._flagsWrapper = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this.garvanexFlowLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._flagsLPR = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this._flagsFR = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this._innerTableLayoutPanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._colorWrapper.Panel.SuspendLayout();
            this._colorWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color.Properties)).BeginInit();
            this._flagsWrapper.Panel.SuspendLayout();
            this._flagsWrapper.SuspendLayout();
            this.garvanexFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._flagsLPR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._flagsFR.Properties)).BeginInit();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this.garvanexTableLayoutPanel1);
            this.Panel.Controls.Add(this._innerTableLayoutPanel);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _colorWrapper
            // 
            resources.ApplyResources(this._colorWrapper, "_colorWrapper");
            this._colorWrapper.Name = "_colorWrapper";
            // 
            // _colorWrapper.Panel
            // 
            resources.ApplyResources(this._colorWrapper.Panel, "_colorWrapper.Panel");
            this._colorWrapper.Panel.Controls.Add(this._color);
            this._colorWrapper.Panel.Name = "Panel";
            this._colorWrapper.PanelDockStyle = null;
            // 
            // _color
            // 
            this._color.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Light;
            this._color.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.RequiredLight;
            resources.ApplyResources(this._color, "_color");
            this._color.Name = "_color";
            this._color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_color.Properties.Buttons"))))});
            this._color.Properties.IsInstantUpdate = false;
            this._color.Properties.UseChangedBackColor = true;
            // 
            // _flagsWrapper
            // 
            resources.ApplyResources(this._flagsWrapper, "_flagsWrapper");
            this._flagsWrapper.Name = "_flagsWrapper";
            // 
            // _flagsWrapper.Panel
            // 
            resources.ApplyResources(this._flagsWrapper.Panel, "_flagsWrapper.Panel");
            this._flagsWrapper.Panel.Controls.Add(this.garvanexFlowLayoutPanel1);
            this._flagsWrapper.Panel.Name = "Panel";
            this._flagsWrapper.PanelDockStyle = null;
            // 
            // garvanexFlowLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexFlowLayoutPanel1, "garvanexFlowLayoutPanel1");
            this.garvanexFlowLayoutPanel1.Controls.Add(this._flagsLPR);
            this.garvanexFlowLayoutPanel1.Controls.Add(this._flagsFR);
            this.garvanexFlowLayoutPanel1.Name = "garvanexFlowLayoutPanel1";
            // 
            // _flagsLPR
            // 
            this._flagsLPR.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Light;
            this._flagsLPR.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.RequiredDark;
            resources.ApplyResources(this._flagsLPR, "_flagsLPR");
            this._flagsLPR.Name = "_flagsLPR";
            this._flagsLPR.Properties.AutoWidth = true;
            this._flagsLPR.Properties.Caption = resources.GetString("_flagsLPR.Properties.Caption");
            // 
            // _flagsFR
            // 
            this._flagsFR.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Light;
            this._flagsFR.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.RequiredDark;
            resources.ApplyResources(this._flagsFR, "_flagsFR");
            this._flagsFR.Name = "_flagsFR";
            this._flagsFR.Properties.AutoWidth = true;
            this._flagsFR.Properties.Caption = resources.GetString("_flagsFR.Properties.Caption");
            // 
            // _innerTableLayoutPanel
            // 
            resources.ApplyResources(this._innerTableLayoutPanel, "_innerTableLayoutPanel");
            this._innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._colorWrapper, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this._title, 0, 0);
            this.garvanexTableLayoutPanel1.Controls.Add(this._flagsWrapper, 0, 2);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // TagDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TagDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._colorWrapper.Panel.ResumeLayout(false);
            this._colorWrapper.ResumeLayout(false);
            this._colorWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color.Properties)).EndInit();
            this._flagsWrapper.Panel.ResumeLayout(false);
            this._flagsWrapper.Panel.PerformLayout();
            this._flagsWrapper.ResumeLayout(false);
            this._flagsWrapper.PerformLayout();
            this.garvanexFlowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._flagsLPR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._flagsFR.Properties)).EndInit();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion
}
