/*
 * Two detail pages lay out editors in a table panel and bind them to a view model. Each
 * constructor builds its controls, with resource-driven layout, in InitializeComponent. On load
 * outside the designer, the base load runs first and then BindViewModel. BindViewModel casts
 * ViewModel to the page's own view-model type, binds each editor's EditValue to a view-model
 * property, and registers an error manager whose data source is the view model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Controls;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    /// <summary>
    /// Two memo editors show the config JSON and the client config JSON, six lines high by default;
    /// only the client config editor is made read-only.
    /// </summary>
    public class TimeSeriesDatabaseTempView : DetailPageView
    {
        private IContainer components;
        private GarvanexTableLayoutPanel _table;
        private GarvanexMemoBox _configJson;
        private GarvanexMemoBox _clientConfigJson;

        public TimeSeriesDatabaseTempView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // In the designer this returns before the base load, so neither base loading nor
            // binding runs there.
            if (DesignMode) return;

            base.OnLoad(e);

            BindViewModel();
        }

        private void BindViewModel()
        {
            // A direct cast, so ViewModel must already be a TimeSeriesDatabaseTempViewModel when
            // the page loads, or this throws InvalidCastException.
            var viewModel = (TimeSeriesDatabaseTempViewModel)ViewModel;

            ControlBindings.AddBinding(_configJson.Edit, x => x.EditValue, viewModel, x => x.ConfigJson);
            ControlBindings.AddBinding(_clientConfigJson.Edit, x => x.EditValue, viewModel, x => x.ClientConfigJson);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
            new DxPropertyErrorManager(this) { DataSource = viewModel };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(TimeSeriesDatabaseTempView));
            _table = new GarvanexTableLayoutPanel();
            _clientConfigJson = new GarvanexMemoBox();
            _configJson = new GarvanexMemoBox();
            ((ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _table.SuspendLayout();
            ((ISupportInitialize)_clientConfigJson.MemoEditProperties).BeginInit();
            ((ISupportInitialize)_configJson.MemoEditProperties).BeginInit();
            SuspendLayout();
            // 
            // Panel
            // 
            Panel.Controls.Add(_table);
            resources.ApplyResources(Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_clientConfigJson, 0, 1);
            _table.Controls.Add(_configJson, 0, 0);
            _table.Name = "_table";
            // 
            // _clientConfigJson
            // 
            resources.ApplyResources(_clientConfigJson, "_clientConfigJson");
            _clientConfigJson.EditMaximumSize = new Size(0, 0);
            _clientConfigJson.MemoEditProperties.PreferredHeightLinesCount = 6;
            _clientConfigJson.MemoEditProperties.ReadOnly = true;
            _clientConfigJson.Name = "_clientConfigJson";
            // 
            // _configJson
            // 
            resources.ApplyResources(_configJson, "_configJson");
            _configJson.EditMaximumSize = new Size(0, 0);
            _configJson.MemoEditProperties.PreferredHeightLinesCount = 6;
            _configJson.Name = "_configJson";
            // 
            // TimeSeriesDatabaseTempView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "TimeSeriesDatabaseTempView";
            ((ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.Panel.ResumeLayout(false);
            ScrollableControl.Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((ISupportInitialize)_clientConfigJson.MemoEditProperties).EndInit();
            ((ISupportInitialize)_configJson.MemoEditProperties).EndInit();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Edits a title, an enabled flag, a days-to-keep value and a writable interval, stacked in
    /// table rows 0 to 3.
    /// </summary>
    public class TimeSeriesDatabaseDetailView : DetailPageView
    {
        private IContainer components;
        private GarvanexTableLayoutPanel _table;
        private GarvanexCheckBox _isEnabled;
        private GarvanexTextBox _title;
        private GarvanexTextBox _maxDaysToKeep;
        private GarvanexWrapper _writableIntervalWrapper;
        private GarvanexTimeSpanEdit _writableInterval;

        public TimeSeriesDatabaseDetailView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode) return;

            base.OnLoad(e);

            BindViewModel();
        }

        private void BindViewModel()
        {
            // A direct cast, so ViewModel must already be a TimeSeriesDatabaseDetailViewModel when
            // the page loads, or this throws InvalidCastException.
            var viewModel = (TimeSeriesDatabaseDetailViewModel)ViewModel;

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);
            ControlBindings.AddBinding(_maxDaysToKeep.TextEdit, x => x.EditValue, viewModel, x => x.MaxDaysToKeep);
            ControlBindings.AddBinding(_isEnabled.CheckEdit, x => x.EditValue, viewModel, x => x.IsEnabled);
            ControlBindings.AddBinding(_writableInterval, x => x.EditValue, viewModel, x => x.WritableInterval);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
            // FieldNames maps each property name to the caption of the control that edits it.
            viewModel.FieldNames["Title"] = _title.Caption;
            viewModel.FieldNames["MaxDaysToKeep"] = _maxDaysToKeep.Caption;
            viewModel.FieldNames["IsEnabled"] = _isEnabled.Caption;
            // The time span editor sits inside the wrapper's panel, so the wrapper supplies this
            // caption.
            viewModel.FieldNames["WritableInterval"] = _writableIntervalWrapper.Caption;
            new DxPropertyErrorManager(this) { DataSource = viewModel };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(TimeSeriesDatabaseDetailView));
            _writableIntervalWrapper = new GarvanexWrapper();
            _writableInterval = new GarvanexTimeSpanEdit();
            _table = new GarvanexTableLayoutPanel();
            _title = new GarvanexTextBox();
            _isEnabled = new GarvanexCheckBox();
            _maxDaysToKeep = new GarvanexTextBox();
            ((ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _writableIntervalWrapper.Panel.SuspendLayout();
            _writableIntervalWrapper.SuspendLayout();
            ((ISupportInitialize)_writableInterval.Properties).BeginInit();
            _table.SuspendLayout();
            ((ISupportInitialize)_title.TextEditProperties).BeginInit();
            ((ISupportInitialize)_isEnabled.CheckEditProperties).BeginInit();
            ((ISupportInitialize)_maxDaysToKeep.TextEditProperties).BeginInit();
            SuspendLayout();
            // 
            // Panel
            // 
            Panel.Controls.Add(_table);
            resources.ApplyResources(Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            // 
            // _writableIntervalWrapper
            // 
            resources.ApplyResources(_writableIntervalWrapper, "_writableIntervalWrapper");
            _writableIntervalWrapper.Name = "_writableIntervalWrapper";
            // 
            // _writableIntervalWrapper.Panel
            // 
            resources.ApplyResources(_writableIntervalWrapper.Panel, "_writableIntervalWrapper.Panel");
            _writableIntervalWrapper.Panel.Controls.Add(_writableInterval);
            _writableIntervalWrapper.Panel.Name = "Panel";
            _writableIntervalWrapper.PanelDockStyle = null;
            // 
            // _writableInterval
            // 
            _writableInterval.GarvanexControlProperties.ControlStyle = ControlStyleKind.Editor;
            _writableInterval.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TimeSpanEdit;
            resources.ApplyResources(_writableInterval, "_writableInterval");
            _writableInterval.Name = "_writableInterval";
            _writableInterval.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            _writableInterval.Properties.Mask.EditMask = resources.GetString("_writableInterval.Properties.Mask.EditMask");
            _writableInterval.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("_writableInterval.Properties.Mask.UseMaskAsDisplayFormat");
            _writableInterval.Properties.ValidateImmediately = true;
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_writableIntervalWrapper, 0, 3);
            _table.Controls.Add(_title, 0, 0);
            _table.Controls.Add(_isEnabled, 0, 1);
            _table.Controls.Add(_maxDaysToKeep, 0, 2);
            _table.Name = "_table";
            // 
            // _title
            // 
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new Size(380, 0);
            _title.Name = "_title";
            // 
            // _isEnabled
            // 
            _isEnabled.Appearance.BackColor = (Color)resources.GetObject("_isEnabled.Appearance.BackColor");
            _isEnabled.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(_isEnabled, "_isEnabled");
            _isEnabled.Checked = false;
            _isEnabled.CheckEditProperties.AutoHeight = (bool)resources.GetObject("_isEnabled.CheckEditProperties.AutoHeight");
            _isEnabled.CheckEditProperties.AutoWidth = true;
            _isEnabled.CheckEditProperties.Caption = resources.GetString("_isEnabled.CheckEditProperties.Caption");
            _isEnabled.CheckEditProperties.FullFocusRect = true;
            _isEnabled.CheckStyle = (CheckStyles)(-2);
            _isEnabled.IsDescriptionVisible = true;
            _isEnabled.Name = "_isEnabled";
            // 
            // _maxDaysToKeep
            // 
            resources.ApplyResources(_maxDaysToKeep, "_maxDaysToKeep");
            _maxDaysToKeep.EditMaximumSize = new Size(380, 0);
            _maxDaysToKeep.Name = "_maxDaysToKeep";
            // 
            // TimeSeriesDatabaseDetailView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "TimeSeriesDatabaseDetailView";
            ((ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.Panel.ResumeLayout(false);
            ScrollableControl.Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            _writableIntervalWrapper.Panel.ResumeLayout(false);
            _writableIntervalWrapper.ResumeLayout(false);
            _writableIntervalWrapper.PerformLayout();
            ((ISupportInitialize)_writableInterval.Properties).EndInit();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((ISupportInitialize)_title.TextEditProperties).EndInit();
            ((ISupportInitialize)_isEnabled.CheckEditProperties).EndInit();
            ((ISupportInitialize)_maxDaysToKeep.TextEditProperties).EndInit();
            ResumeLayout(false);
        }
    }
}
