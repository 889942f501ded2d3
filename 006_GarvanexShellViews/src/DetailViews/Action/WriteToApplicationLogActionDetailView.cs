/*
 * Provides the editing form for an action that writes to the application log. It has a title box
 * and a multi-line message memo. The constructor attaches the field menu and field popup to the
 * memo only. Once ViewModel holds a WriteToApplicationLogActionDetailViewModel, OnBindViewModel
 * binds the title and memo text to its Title and LogMessage properties.
 */
using System;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Tools;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class WriteToApplicationLogActionDetailView : ActionDetailView
    {
        private WriteToApplicationLogActionDetailViewModel _viewModel;
        private System.ComponentModel.IContainer components;
        private GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
        private GarvanexTextBox _title;
        private GarvanexMemoBox _logMessage;

        public WriteToApplicationLogActionDetailView()
        {
            InitializeComponent();

            // The memo is the only editor given the field menu and popup; the title stays a plain
            // text box.
            FieldMenu.CreateAndAttach(_logMessage.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.Normal));

            FieldPopupManager.Create(Panel, FieldMenu.GetFieldMap(FieldMenuPopupType.Normal))
                .Register(_logMessage.MemoEdit);
        }

        #region Properties

        public override object ViewModel
        {
            get { return _viewModel; }
            // The cast throws InvalidCastException for any other view model type, which
            // OnBindViewModel relies on for Title and LogMessage.
            set { _viewModel = (WriteToApplicationLogActionDetailViewModel)value; }
        }

        #endregion

        #region Function Members

        protected override void OnBindViewModel()
        {
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, _viewModel, x => x.Title);
            ControlBindings.AddBinding(_logMessage.MemoEdit, x => x.Text, _viewModel, x => x.LogMessage);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The layout uses one full-width column with the title in row 0 and the memo in row 2. The
        /// memo's preferred height is six lines.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(WriteToApplicationLogActionDetailView));
            _garvanexTableLayoutPanel1 = new GarvanexTableLayoutPanel();
            _title = new GarvanexTextBox();
            _logMessage = new GarvanexMemoBox();
            ((System.ComponentModel.ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_logMessage.MemoEditProperties).BeginInit();
            SuspendLayout();
            //
            // Panel
            //
            Panel.Controls.Add(_garvanexTableLayoutPanel1);
            resources.ApplyResources(Panel, "Panel");
            Panel.Controls.SetChildIndex(_garvanexTableLayoutPanel1, 0);
            //
            // ScrollableControl
            //
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            //
            // _garvanexTableLayoutPanel1
            //
            resources.ApplyResources(_garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            _garvanexTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _garvanexTableLayoutPanel1.Controls.Add(_title, 0, 0);
            _garvanexTableLayoutPanel1.Controls.Add(_logMessage, 0, 2);
            _garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            //
            // _title
            //
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.Name = "_title";
            //
            // _logMessage
            //
            resources.ApplyResources(_logMessage, "_logMessage");
            _logMessage.MemoEditProperties.PreferredHeightLinesCount = 6;
            _logMessage.Name = "_logMessage";
            //
            // WriteToApplicationLogActionDetailView
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "WriteToApplicationLogActionDetailView";
            ((System.ComponentModel.ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            _garvanexTableLayoutPanel1.ResumeLayout(false);
            _garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_logMessage.MemoEditProperties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
