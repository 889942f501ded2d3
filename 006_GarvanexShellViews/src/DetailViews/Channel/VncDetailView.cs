/*
 * Edits the X, Y, Width and Height of a VncDetailViewModel through four text edits arranged in a
 * two-row grid nested inside table panels. The constructor builds the layout from resources.
 * OnLoad then binds each edit's EditValue to the matching view-model property, registers an error
 * manager over the view model, and copies the caption texts into the view model's FieldNames.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Channel {
    public class VncDetailView : DetailPageView {
        public VncDetailView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Binding waits until load so that the inherited ViewModel is already assigned.
            BindViewModel();
        }

        private void BindViewModel() {
            // A ViewModel of any other type makes this cast throw InvalidCastException.
            VncDetailViewModel viewModel = (VncDetailViewModel)ViewModel;
            ControlBindings.AddBinding(_x, c => c.EditValue, viewModel, x => x.X);
            ControlBindings.AddBinding(_y, c => c.EditValue, viewModel, x => x.Y);
            ControlBindings.AddBinding(_width, c => c.EditValue, viewModel, x => x.Width);
            ControlBindings.AddBinding(_height, c => c.EditValue, viewModel, x => x.Height);
            ControlBindings.Register(new DxPropertyErrorManager(this) {
                DataSource = ViewModel
            });
            // Keys match the bound property names, and values are the caption texts as set from
            // resources in InitializeComponent.
            viewModel.FieldNames["X"] = _xCaption.Text;
            viewModel.FieldNames["Y"] = _yCaption.Text;
            viewModel.FieldNames["Width"] = _widthCaption.Text;
            viewModel.FieldNames["Height"] = _heightCaption.Text;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions sit in columns 0 and 2 and edits in columns 1 and 3, with X and Y in row 0 and
        /// Width and Height in row 1.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VncDetailView));
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._crop = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this.garvanexTableLayoutPanel3 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.garvanexTableLayoutPanel2 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.garvanexTableLayoutPanel4 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._widthCaption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._heightCaption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._width = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._height = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._xCaption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._yCaption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._x = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._y = new Garvanex.Controls.Controls.GarvanexTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            this._crop.Panel.SuspendLayout();
            this._crop.SuspendLayout();
            this.garvanexTableLayoutPanel3.SuspendLayout();
            this.garvanexTableLayoutPanel2.SuspendLayout();
            this.garvanexTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._x.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._y.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this.garvanexTableLayoutPanel1);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._crop, 0, 0);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _crop
            // 
            resources.ApplyResources(this._crop, "_crop");
            this._crop.Name = "_crop";
            // 
            // _crop.Panel
            // 
            resources.ApplyResources(this._crop.Panel, "_crop.Panel");
            this._crop.Panel.Controls.Add(this.garvanexTableLayoutPanel3);
            this._crop.Panel.Name = "Panel";
            this._crop.PanelDockStyle = null;
            // 
            // garvanexTableLayoutPanel3
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel3, "garvanexTableLayoutPanel3");
            this.garvanexTableLayoutPanel3.Controls.Add(this.garvanexTableLayoutPanel2, 0, 0);
            this.garvanexTableLayoutPanel3.Name = "garvanexTableLayoutPanel3";
            // 
            // garvanexTableLayoutPanel2
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel2, "garvanexTableLayoutPanel2");
            this.garvanexTableLayoutPanel2.Controls.Add(this.garvanexTableLayoutPanel4, 0, 0);
            this.garvanexTableLayoutPanel2.Name = "garvanexTableLayoutPanel2";
            // 
            // garvanexTableLayoutPanel4
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel4, "garvanexTableLayoutPanel4");
            this.garvanexTableLayoutPanel4.Controls.Add(this._y, 3, 0);
            this.garvanexTableLayoutPanel4.Controls.Add(this._x, 1, 0);
            this.garvanexTableLayoutPanel4.Controls.Add(this._widthCaption, 0, 1);
            this.garvanexTableLayoutPanel4.Controls.Add(this._heightCaption, 2, 1);
            this.garvanexTableLayoutPanel4.Controls.Add(this._width, 1, 1);
            this.garvanexTableLayoutPanel4.Controls.Add(this._height, 3, 1);
            this.garvanexTableLayoutPanel4.Controls.Add(this._xCaption, 0, 0);
            this.garvanexTableLayoutPanel4.Controls.Add(this._yCaption, 2, 0);
            this.garvanexTableLayoutPanel4.Name = "garvanexTableLayoutPanel4";
            // 
            // _widthCaption
            // 
            this._widthCaption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
            this._widthCaption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StyleController1;
            resources.ApplyResources(this._widthCaption, "_widthCaption");
            this._widthCaption.Name = "_widthCaption";
            // 
            // _heightCaption
            // 
            this._heightCaption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
            this._heightCaption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StyleController1;
            resources.ApplyResources(this._heightCaption, "_heightCaption");
            this._heightCaption.Name = "_heightCaption";
            // 
            // _width
            // 
            this._width.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Dialog;
            this._width.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StyleController7;
            resources.ApplyResources(this._width, "_width");
            this._width.Name = "_width";
            // 
            // _height
            // 
            this._height.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Dialog;
            this._height.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StyleController7;
            resources.ApplyResources(this._height, "_height");
            this._height.Name = "_height";
            // 
            // _xCaption
            // 
            this._xCaption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
            this._xCaption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StyleController1;
            resources.ApplyResources(this._xCaption, "_xCaption");
            this._xCaption.Name = "_xCaption";
            // 
            // _yCaption
            // 
            this._yCaption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
            this._yCaption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StyleController1;
            resources.ApplyResources(this._yCaption, "_yCaption");
            this._yCaption.Name = "_yCaption";
            // 
            // _x
            // 
            this._x.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Dialog;
            this._x.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StyleController7;
            resources.ApplyResources(this._x, "_x");
            this._x.Name = "_x";
            // 
            // _y
            // 
            this._y.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Dialog;
            this._y.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StyleController7;
            resources.ApplyResources(this._y, "_y");
            this._y.Name = "_y";
            // 
            // VncDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VncDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            this._crop.Panel.ResumeLayout(false);
            this._crop.Panel.PerformLayout();
            this._crop.ResumeLayout(false);
            this._crop.PerformLayout();
            this.garvanexTableLayoutPanel3.ResumeLayout(false);
            this.garvanexTableLayoutPanel3.PerformLayout();
            this.garvanexTableLayoutPanel2.ResumeLayout(false);
            this.garvanexTableLayoutPanel2.PerformLayout();
            this.garvanexTableLayoutPanel4.ResumeLayout(false);
            this.garvanexTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._x.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._y.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private IContainer components;

        private Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Controls.UserControls.GarvanexWrapper _crop;
        private Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel3;
        private Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel2;
        private Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel4;
        private Controls.Controls.GarvanexTextEdit _y;
        private Controls.Controls.GarvanexTextEdit _x;
        private Controls.Controls.GarvanexLabel _widthCaption;
        private Controls.Controls.GarvanexLabel _heightCaption;
        private Controls.Controls.GarvanexTextEdit _width;
        private Controls.Controls.GarvanexTextEdit _height;
        private Controls.Controls.GarvanexLabel _xCaption;
        private Controls.Controls.GarvanexLabel _yCaption;
    }
}
