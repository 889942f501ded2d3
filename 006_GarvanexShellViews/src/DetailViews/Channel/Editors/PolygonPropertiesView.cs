/*
 * Provides the editor panel for one polygon's view model of type GarvanexPolygonUiProperties. The
 * constructor builds the controls and subscribes to the base view's binding events. On binding,
 * each editor is wired to a view-model property and the delete button to the delete command. On
 * unbinding, all those bindings are cleared again. Accept, called through IEditor, runs
 * validation.
 */
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors {

    /// <summary>
    /// A user control that is used to edit the properties of the polygons that the user will draw on the map.
    /// </summary>
    public class PolygonPropertiesView : GarvanexXtraView, IEditor {

        /// <summary>
        /// Designer-owned component container, released in Dispose.
        /// </summary>
        private IContainer components;
        private GarvanexScrollableControl _scrollable;
        private GarvanexTableLayoutPanel _table;
        private GarvanexViewHeaderControl _header;
        private GarvanexTextBox _title;
        private GarvanexWrapper _colorWrapper;
        private GarvanexSolidColorEdit _color;
        protected GarvanexLine garvanexLine1;
        protected GarvanexFlowLayoutPanel _bottom;
        private GarvanexSimpleButton _delete;
        private GarvanexLabel garvanexLabel5;
        private GarvanexLabel garvanexLabel3;
        private GarvanexLabel garvanexLabel2;
        private GarvanexLabel garvanexLabel1;
        private GarvanexLabel _type;
        private GarvanexWrapper _opacityWrapper;
        private GarvanexTrackBarControl _opacity;
        private Panel Panel;
        private GarvanexSpinEdit _objectPresenceTime;
        private GarvanexTrackBarControl _objectIntersectionThreshold;
        private GarvanexSpinEdit _objectAbsenseTime;
        private GarvanexLabel garvanexLabel4;
        private GarvanexLabel garvanexLabel6;
        private GarvanexLabel garvanexLabel7;

        public PolygonPropertiesView() {
            InitializeComponent();

            // Declares which view-model type this view accepts, so ViewModel can be cast to it in
            // the handlers below.
            ViewModelType = typeof(GarvanexPolygonUiProperties);
            ViewModelBinding += PolygonPropertiesView_ViewModelBinding;
            ViewModelUnbinding += PolygonPropertiesView_ViewModelUnbinding;
            Validating += PolygonPropertiesView_Validating;
            _header.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
            _type.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
            // These table settings must come after InitializeComponent, which sets LineWidth to 0
            // and LineColor to Empty; without them the grid lines would not be drawn.
            _table.LineWidth = 0.2f;
            _table.LineColor = UiGlobals.DisabledTextColor.ChangeColorBrightness(0.9f);
            _table.DrawLines = true;
        }

        private void PolygonPropertiesView_Validating(object sender, CancelEventArgs e) {
            if (!IsBound) {
                return;
            }
            var viewModel = (GarvanexPolygonUiProperties)ViewModel;
        }

        private void PolygonPropertiesView_ViewModelBinding(object sender, EventArgs e) {
            var viewModel = (GarvanexPolygonUiProperties)ViewModel;

            // The type label is one-way only: it shows the view model's Type but never writes
            // back.
            ControlBindings.AddOneWayBinding(_type, x => x.Text, viewModel, x => x.Type);
            // OnPropertyChanged pushes each edit into the view model as the value changes, not
            // just when the editor loses focus.
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title, null, null, DataSourceUpdateMode.OnPropertyChanged, true);
            ControlBindings.AddBinding(_opacity, x => x.EditValue, viewModel, x => x.BackOpacity, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_color, x => x.EditValue, viewModel, x => x.BackColor, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_objectPresenceTime, x => x.EditValue, viewModel, x => x.ObjectPresenceTime, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_objectAbsenseTime, x => x.EditValue, viewModel, x => x.ObjectAbsenceTime, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_objectIntersectionThreshold, x => x.EditValue, viewModel, x => x.ObjectIntersectionThreshold, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            //============================================================================
            //Commands
            //============================================================================
            ControlBindings.AddCommandBinding(_delete, viewModel.DeleteCommand, BindingOptions.AttachOnly);
        }

        private void PolygonPropertiesView_ViewModelUnbinding(object sender, EventArgs e) {
            // Removes every binding added in the binding handler, so a later bind to another view
            // model starts clean.
            ControlBindings.Clear();
        }

        void IEditor.Refresh() {
        }

        void IEditor.Accept() {
            // Validate runs control validation, which raises the Validating handler above when a
            // view model is bound.
            Validate();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Table rows are 0 type, 1 title, 2 color, 3 opacity, then 5 presence, 6 absence and 7
        /// threshold, with row 4 left empty. Opacity spans 0 to 255 with ticks every 51, which
        /// gives 5 steps. The spin edits step by decimal(5,0,0,65536), that is 5 at scale 1, or
        /// 0.5, up to 60.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PolygonPropertiesView));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            _header = new GarvanexViewHeaderControl();
            _colorWrapper = new GarvanexWrapper();
            _color = new GarvanexSolidColorEdit();
            _opacityWrapper = new GarvanexWrapper();
            _opacity = new GarvanexTrackBarControl();
            _scrollable = new GarvanexScrollableControl();
            _table = new GarvanexTableLayoutPanel();
            _objectIntersectionThreshold = new GarvanexTrackBarControl();
            _objectAbsenseTime = new GarvanexSpinEdit();
            garvanexLabel3 = new GarvanexLabel();
            garvanexLabel2 = new GarvanexLabel();
            garvanexLabel1 = new GarvanexLabel();
            _type = new GarvanexLabel();
            garvanexLabel5 = new GarvanexLabel();
            _title = new GarvanexTextBox();
            _objectPresenceTime = new GarvanexSpinEdit();
            garvanexLabel4 = new GarvanexLabel();
            garvanexLabel6 = new GarvanexLabel();
            garvanexLabel7 = new GarvanexLabel();
            garvanexLine1 = new GarvanexLine();
            _bottom = new GarvanexFlowLayoutPanel();
            _delete = new GarvanexSimpleButton();
            Panel = new Panel();
            _colorWrapper.Panel.SuspendLayout();
            _colorWrapper.SuspendLayout();
            ((ISupportInitialize)_color.Properties).BeginInit();
            _opacityWrapper.Panel.SuspendLayout();
            _opacityWrapper.SuspendLayout();
            ((ISupportInitialize)_opacity).BeginInit();
            ((ISupportInitialize)_opacity.Properties).BeginInit();
            _scrollable.Panel.SuspendLayout();
            _scrollable.SuspendLayout();
            _table.SuspendLayout();
            ((ISupportInitialize)_objectIntersectionThreshold).BeginInit();
            ((ISupportInitialize)_objectIntersectionThreshold.Properties).BeginInit();
            ((ISupportInitialize)_objectAbsenseTime.Properties).BeginInit();
            ((ISupportInitialize)_title.TextEditProperties).BeginInit();
            ((ISupportInitialize)_objectPresenceTime.Properties).BeginInit();
            _bottom.SuspendLayout();
            SuspendLayout();
            // 
            // _header
            // 
            _header.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            _header.AllowHtmlString = true;
            resources.ApplyResources(_header, "_header");
            resources.ApplyResources(_header.ControlPanel, "_header.Panel");
            _header.ControlPanel.Name = "Panel";
            _header.DrawLine = true;
            _header.HeaderMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Detail;
            _header.IsFormHeader = false;
            _header.Name = "_header";
            // 
            // _colorWrapper
            // 
            resources.ApplyResources(_colorWrapper, "_colorWrapper");
            _colorWrapper.IsCaptionVisible = false;
            _colorWrapper.IsDescriptionVisible = false;
            _colorWrapper.Name = "_colorWrapper";
            resources.ApplyResources(_colorWrapper.Panel, "_colorWrapper.Panel");
            _colorWrapper.Panel.Controls.Add(_color);
            _colorWrapper.Panel.Name = "Panel";
            _colorWrapper.PanelDockStyle = null;
            // 
            // _color
            // 
            _color.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
            _color.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
            resources.ApplyResources(_color, "_color");
            _color.Name = "_color";
            _color.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("_color.Properties.Buttons"),
                    resources.GetString("_color.Properties.Buttons1"),
                    (int)resources.GetObject("_color.Properties.Buttons2"),
                    (bool)resources.GetObject("_color.Properties.Buttons3"),
                    (bool)resources.GetObject("_color.Properties.Buttons4"),
                    (bool)resources.GetObject("_color.Properties.Buttons5"),
                    (DevExpress.XtraEditors.ImageLocation)resources.GetObject("_color.Properties.Buttons6"),
                    (Image)resources.GetObject("_color.Properties.Buttons7"),
                    new DevExpress.Utils.KeyShortcut(Keys.None),
                    serializableAppearanceObject1,
                    resources.GetString("_color.Properties.Buttons8"),
                    resources.GetObject("_color.Properties.Buttons9"),
                    (DevExpress.Utils.SuperToolTip)resources.GetObject("_color.Properties.Buttons10"),
                    (bool)resources.GetObject("_color.Properties.Buttons11"))});
            _color.Properties.IsInstantUpdate = false;
            _color.Properties.UseChangedBackColor = true;
            // 
            // _opacityWrapper
            // 
            resources.ApplyResources(_opacityWrapper, "_opacityWrapper");
            _opacityWrapper.IsCaptionVisible = false;
            _opacityWrapper.IsDescriptionVisible = false;
            _opacityWrapper.Name = "_opacityWrapper";
            resources.ApplyResources(_opacityWrapper.Panel, "_opacityWrapper.Panel");
            _opacityWrapper.Panel.Controls.Add(_opacity);
            _opacityWrapper.Panel.Name = "Panel";
            _opacityWrapper.PanelDockStyle = null;
            // 
            // _opacity
            // 
            resources.ApplyResources(_opacity, "_opacity");
            _opacity.Name = "_opacity";
            _opacity.Properties.AutoSize = false;
            _opacity.Properties.LabelAppearance.Options.UseTextOptions = true;
            _opacity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            _opacity.Properties.LargeChange = 51;
            _opacity.Properties.LookAndFeel.SkinName = "GARVANEX Default";
            _opacity.Properties.Maximum = 255;
            _opacity.Properties.ShowValueToolTip = true;
            _opacity.Properties.TickFrequency = 51;
            _opacity.Value = 1;
            // 
            // _scrollable
            // 
            _scrollable.BackColor = Color.Transparent;
            _scrollable.ControlDockStyle = DockStyle.Top;
            resources.ApplyResources(_scrollable, "_scrollable");
            _scrollable.Name = "_scrollable";
            _scrollable.Panel.Controls.Add(_table);
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_objectIntersectionThreshold, 1, 7);
            _table.Controls.Add(_objectAbsenseTime, 1, 6);
            _table.Controls.Add(garvanexLabel3, 0, 3);
            _table.Controls.Add(garvanexLabel2, 0, 2);
            _table.Controls.Add(garvanexLabel1, 0, 1);
            _table.Controls.Add(_type, 1, 0);
            _table.Controls.Add(garvanexLabel5, 0, 0);
            _table.Controls.Add(_opacityWrapper, 1, 3);
            _table.Controls.Add(_title, 1, 1);
            _table.Controls.Add(_colorWrapper, 1, 2);
            _table.Controls.Add(_objectPresenceTime, 1, 5);
            _table.Controls.Add(garvanexLabel4, 0, 5);
            _table.Controls.Add(garvanexLabel6, 0, 6);
            _table.Controls.Add(garvanexLabel7, 0, 7);
            _table.LineColor = Color.Empty;
            _table.LineWidth = 0f;
            _table.Name = "_table";
            // 
            // _objectIntersectionThreshold
            // 
            resources.ApplyResources(_objectIntersectionThreshold, "_objectIntersectionThreshold");
            _objectIntersectionThreshold.Name = "_objectIntersectionThreshold";
            _objectIntersectionThreshold.Properties.AutoSize = false;
            _objectIntersectionThreshold.Properties.LabelAppearance.Options.UseTextOptions = true;
            _objectIntersectionThreshold.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            _objectIntersectionThreshold.Properties.LargeChange = 10;
            _objectIntersectionThreshold.Properties.LookAndFeel.SkinName = "GARVANEX Default";
            _objectIntersectionThreshold.Properties.Maximum = 100;
            _objectIntersectionThreshold.Properties.Minimum = 1;
            _objectIntersectionThreshold.Properties.ShowValueToolTip = true;
            _objectIntersectionThreshold.Properties.TickFrequency = 25;
            _objectIntersectionThreshold.Value = 1;
            // 
            // _objectAbsenseTime
            // 
            _objectAbsenseTime.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Editor;
            _objectAbsenseTime.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
            resources.ApplyResources(_objectAbsenseTime, "_objectAbsenseTime");
            _objectAbsenseTime.Name = "_objectAbsenseTime";
            _objectAbsenseTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _objectAbsenseTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("_objectAbsenseTime.Properties.Buttons"))});
            _objectAbsenseTime.Properties.DisplayFormat.FormatString = "##0.0";
            _objectAbsenseTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _objectAbsenseTime.Properties.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            _objectAbsenseTime.Properties.Mask.EditMask = resources.GetString("_objectAbsenseTime.Properties.Mask.EditMask");
            _objectAbsenseTime.Properties.MaxValue = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // garvanexLabel3
            // 
            garvanexLabel3.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
            garvanexLabel3.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(garvanexLabel3, "garvanexLabel3");
            garvanexLabel3.Name = "garvanexLabel3";
            // 
            // garvanexLabel2
            // 
            garvanexLabel2.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
            garvanexLabel2.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(garvanexLabel2, "garvanexLabel2");
            garvanexLabel2.Name = "garvanexLabel2";
            // 
            // garvanexLabel1
            // 
            garvanexLabel1.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
            garvanexLabel1.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(garvanexLabel1, "garvanexLabel1");
            garvanexLabel1.Name = "garvanexLabel1";
            // 
            // _type
            // 
            _type.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            _type.AllowHtmlString = true;
            _type.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
            _type.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(_type, "_type");
            _type.Name = "_type";
            // 
            // garvanexLabel5
            // 
            garvanexLabel5.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
            garvanexLabel5.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(garvanexLabel5, "garvanexLabel5");
            garvanexLabel5.Name = "garvanexLabel5";
            // 
            // _title
            // 
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new Size(0, 0);
            _title.IsCaptionVisible = false;
            _title.IsDescriptionVisible = false;
            _title.Name = "_title";
            _title.TextEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _title.TextEditProperties.UseChangedBackColor = true;
            // 
            // _objectPresenceTime
            // 
            _objectPresenceTime.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Editor;
            _objectPresenceTime.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
            resources.ApplyResources(_objectPresenceTime, "_objectPresenceTime");
            _objectPresenceTime.Name = "_objectPresenceTime";
            _objectPresenceTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _objectPresenceTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("_objectPresenceTime.Properties.Buttons"))});
            _objectPresenceTime.Properties.DisplayFormat.FormatString = "##0.0";
            _objectPresenceTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _objectPresenceTime.Properties.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            _objectPresenceTime.Properties.Mask.EditMask = resources.GetString("_objectPresenceTime.Properties.Mask.EditMask");
            _objectPresenceTime.Properties.MaxValue = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // garvanexLabel4
            // 
            garvanexLabel4.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
            garvanexLabel4.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(garvanexLabel4, "garvanexLabel4");
            garvanexLabel4.Name = "garvanexLabel4";
            // 
            // garvanexLabel6
            // 
            garvanexLabel6.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
            garvanexLabel6.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(garvanexLabel6, "garvanexLabel6");
            garvanexLabel6.Name = "garvanexLabel6";
            // 
            // garvanexLabel7
            // 
            garvanexLabel7.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
            garvanexLabel7.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(garvanexLabel7, "garvanexLabel7");
            garvanexLabel7.Name = "garvanexLabel7";
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(garvanexLine1, "garvanexLine1");
            garvanexLine1.LineWidth = 1;
            garvanexLine1.Name = "garvanexLine1";
            garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _bottom
            // 
            resources.ApplyResources(_bottom, "_bottom");
            _bottom.Controls.Add(_delete);
            _bottom.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BottomPanel;
            _bottom.Name = "_bottom";
            // 
            // _delete
            // 
            resources.ApplyResources(_delete, "_delete");
            _delete.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            _delete.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DeleteButton;
            _delete.Name = "_delete";
            _delete.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // Panel
            // 
            resources.ApplyResources(Panel, "Panel");
            Panel.Name = "Panel";
            // 
            // PolygonPropertiesView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_scrollable);
            Controls.Add(garvanexLine1);
            Controls.Add(_bottom);
            Controls.Add(_header);
            Name = "PolygonPropertiesView";
            _colorWrapper.Panel.ResumeLayout(false);
            _colorWrapper.ResumeLayout(false);
            _colorWrapper.PerformLayout();
            ((ISupportInitialize)_color.Properties).EndInit();
            _opacityWrapper.Panel.ResumeLayout(false);
            _opacityWrapper.Panel.PerformLayout();
            _opacityWrapper.ResumeLayout(false);
            _opacityWrapper.PerformLayout();
            ((ISupportInitialize)_opacity.Properties).EndInit();
            ((ISupportInitialize)_opacity).EndInit();
            _scrollable.Panel.ResumeLayout(false);
            _scrollable.Panel.PerformLayout();
            _scrollable.ResumeLayout(false);
            _scrollable.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((ISupportInitialize)_objectIntersectionThreshold.Properties).EndInit();
            ((ISupportInitialize)_objectIntersectionThreshold).EndInit();
            ((ISupportInitialize)_objectAbsenseTime.Properties).EndInit();
            ((ISupportInitialize)_title.TextEditProperties).EndInit();
            ((ISupportInitialize)_objectPresenceTime.Properties).EndInit();
            _bottom.ResumeLayout(false);
            _bottom.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
