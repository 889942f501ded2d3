using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    ///  Represents the view for a video wall event detail.
    /// </summary>
    public class VideoWallEventDetailView : GarvanexXtraView
    {
        #region Members

        private IContainer components;
        private GarvanexScrollableControl Scrollable;
        private GarvanexPanel Panel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel Table;
        private GarvanexIconEditBox _source;
        private GarvanexTextBox _title;
        protected GarvanexIconEditBox _eventType;
        private GarvanexTextBox _viewPortIndex;
        private GarvanexLookupEditBox _screenIndex;
        private GarvanexIconEditBox _object;
        private GarvanexLookupEditBox2 _mode;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoWallEventDetailView"/> class.
        /// </summary>
        public VideoWallEventDetailView()
        {
            // Must run first, because every editor field is null until the designer code creates
            // it.
            InitializeComponent();

            // This prompt is shown while no event type is set.
            _eventType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt =
                Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            // Must be before Bindings.
            LookupHelpers.DefaultUi(this._screenIndex.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(this._screenIndex.LookUpEdit.Properties);
            this._screenIndex.LookUpEdit.HandleEmptyText = true;
            this._screenIndex.LookUpEdit.HandleNotInList = true;

            // The same lookup setup as the screen index, and it must also come before the
            // bindings.
            LookupHelpers.DefaultUi(this._mode.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(this._mode.LookUpEdit.Properties);
            this._mode.LookUpEdit.HandleEmptyText = true;
            this._mode.LookUpEdit.HandleNotInList = true;


            // Subscribed once, but the handlers run on every bind and unbind. Binding must build
            // everything anew, and unbinding must undo all of it.
            ViewModelBinding += VideoWallEventDetailView_ViewModelBinding;
            ViewModelUnbinding += VideoWallEventDetailView_ViewModelUnbinding;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handles the <see cref="XtraView.ViewModelBinding"/> event.
        /// </summary>
        private void VideoWallEventDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // A direct cast, so binding a view model of any other type throws InvalidCastException
            // here.
            var viewModel = (VideoWallEventDetailViewModel)ViewModel;

            // The event type and its selection command bind to the parent EventViewModel, not to
            // this view model. The direct cast throws if the parent is another type.
            var eventViewModel = ((EventViewModel)viewModel.ParentViewModel);

            // Event Type
            ControlBindings.AddBinding(
                _eventType.GarvanexIconTextEditButton.IconTextEdit,  // The object on the view that is being bound to the view model.
                control => control.EditValue,   // The property that will have the data stored in it.
                eventViewModel,  // The view model whose properties will be adjusted by the view.
                x => x.EventType, // Expression to select the event type.
                x => ((EventTypes)x).FormatWith(Globals.Formatters.EnumDisplayNameFormatter)); // Format the value to show the user.
            ControlBindings.AddCommandBinding(_eventType.GarvanexIconTextEditButton.SimpleButton, eventViewModel.SelectEventTypeCommand);

            // Title
            ControlBindings.AddBinding(
                _title.TextEdit,  // The object on the view that is being bound to the view model.
                control => control.EditValue,   // The property that will have the data stored in it.
                viewModel,  // The view model whose properties will be adjusted by the view.
                x => x.Title); // Expression to select the title.

            // Source
            ControlBindings.AddOneWayBinding(
                _source.GarvanexIconTextEditButton.IconTextEdit,  // The object on the view that is being bound to the view model.
                control => control.EditValue,   // The property that will have the data stored in it.
                viewModel,  // The view model whose properties will be adjusted by the view.
                x => x.SourceId, // Expression to select the source.
                x => x != 0 ? x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) : Resources.EventDetailViewModel_SourcetTitle_Empty); // Format the value to show the user.
            // The icon follows SourceId. A value of 0 means no source, so no image is shown.
            // Otherwise the image type is looked up in the session cache.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(
                _source.GarvanexIconTextEditButton.IconTextEdit,  // The object on the view that is being bound to the view model.
                control => control.Image,   // The property that will have the data stored in it.
                viewModel,  // The view model whose properties will be adjusted by the view.
                x => x.SourceId,
                x => x != 0 ? ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)) : null);
            // The source box is read-only from the designer, so this button is the only way to
            // change SourceId.
            ControlBindings.AddCommandBinding(_source.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

            // Mode
            _mode.LookUpEdit.Properties.DataSource = Enum.GetValues(typeof(VideoWallEventMode)).OfType<VideoWallEventMode>().ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            // The list assigned above holds every VideoWallEventMode value with its display name,
            // so any mode stored on the view model has an entry.
            ControlBindings.AddBinding(
                _mode.LookUpEdit,  // The object on the view that is being bound to the view model.
                control => control.EditValue,   // The property that will have the data stored in it.
                viewModel,  // The view model whose properties will be adjusted by the view.
                x => x.Mode); // Expression to select the mode.

            // Screen Index
            _screenIndex.LookUpEdit.Properties.DataSource = viewModel.ScreenIndices;

            // The screen list comes from the view model and is assigned before the binding, the
            // same order as the mode field.
            ControlBindings.AddBinding(
                _screenIndex.LookUpEdit,  // The object on the view that is being bound to the view model.
                control => control.EditValue,   // The property that will have the data stored in it.
                viewModel,  // The view model whose properties will be adjusted by the view.
                x => x.ScreenIndex); // Expression to select the Screen Index.

            // ViewPort
            ControlBindings.AddBinding(
                _viewPortIndex.TextEdit,  // The object on the view that is being bound to the view model.
                control => control.EditValue,   // The property that will have the data stored in it.
                viewModel,  // The view model whose properties will be adjusted by the view.
                x => x.ViewPortId); // Expression to select the viewport.

            // Object
            ControlBindings.AddOneWayBinding(
                _object.GarvanexIconTextEditButton.IconTextEdit,  // The object on the view that is being bound to the view model.
                control => control.EditValue,   // The property that will have the data stored in it.
                viewModel,  // The view model whose properties will be adjusted by the view.
                x => x.ObjectId, // Expression to select the object.
                x => x != 0 ? x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) : Resources.Strings_Any_resource); // Format the value to show the user.
            // As with the source, an ObjectId of 0 shows no icon. The caption then reads as any
            // resource.
            ControlBindings.AddNotifyPropertyChangedBinding(
                _object.GarvanexIconTextEditButton.IconTextEdit,  // The object on the view that is being bound to the view model.
                control => control.Image,   // The property that will have the data stored in it.
                viewModel,  // The view model whose properties will be adjusted by the view.
                x => x.ObjectId,
                x => x != 0 ? ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)) : null);
            // The object box is read-only from the designer, so this button is the only way to
            // change ObjectId.
            ControlBindings.AddCommandBinding(_object.GarvanexIconTextEditButton.SimpleButton, viewModel.SelectObjectCommand);

            // Field names are used in validations.
            viewModel.FieldNames[nameof(VideoWallEventDetailViewModel.ScreenIndex)] = _screenIndex.Caption;
            // Captions become the field names in validation messages. nameof keeps the keys in
            // step with the property names if those are renamed.
            viewModel.FieldNames[nameof(VideoWallEventDetailViewModel.ViewPortId)] = _viewPortIndex.Caption;
            viewModel.FieldNames[nameof(VideoWallEventDetailViewModel.ObjectId)] = _object.Caption;

            // Registered after every binding. Errors reported by the view model are shown next to
            // their editors.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        /// <summary>
        /// Handles the <see cref="XtraView.ViewModelUnbinding"/> event.
        /// </summary>
        private void VideoWallEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            //-- Dispose all bindings.
            ControlBindings.Clear();

            // Runs after the bindings are gone. Dropping the lists keeps the lookups from holding
            // the previous view model's data. The next bind assigns them again.
            this._mode.LookUpEdit.Properties.DataSource = null;
            this._screenIndex.LookUpEdit.Properties.DataSource = null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// <see langword="true"/> if managed resources should be disposed; otherwise, <see langword="false"/>.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoWallEventDetailView));
            this.Scrollable = new GarvanexScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this.Table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._object = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._screenIndex = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._viewPortIndex = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._source = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._eventType = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._mode = new Garvanex.Controls.UserControls.GarvanexLookupEditBox2();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._object.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewPortIndex.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mode.LookUpEditProperties)).BeginInit();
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
            this.Table.Controls.Add(this._mode, 0, 3);
            this.Table.Controls.Add(this._object, 0, 6);
            this.Table.Controls.Add(this._screenIndex, 0, 4);
            this.Table.Controls.Add(this._viewPortIndex, 0, 5);
            this.Table.Controls.Add(this._source, 0, 2);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._eventType, 0, 0);
            this.Table.Name = "Table";
            // 
            // _object
            // 
            resources.ApplyResources(this._object, "_object");
            this._object.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._object.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._object.IconTextEditProperties.Image = null;
            this._object.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._object.IconTextEditProperties.ReadOnly = true;
            this._object.IsButtonVisible = true;
            this._object.Name = "_object";
            // 
            // _screenIndex
            // 
            resources.ApplyResources(this._screenIndex, "_screenIndex");
            this._screenIndex.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._screenIndex.Name = "_screenIndex";
            // 
            // _viewPortIndex
            // 
            resources.ApplyResources(this._viewPortIndex, "_viewPortIndex");
            this._viewPortIndex.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._viewPortIndex.Name = "_viewPortIndex";
            // 
            // Source
            // 
            resources.ApplyResources(this._source, "_source");
            this._source.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._source.IconTextEditProperties.Image = null;
            this._source.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._source.IconTextEditProperties.ReadOnly = true;
            this._source.IsButtonVisible = true;
            this._source.Name = "_source";
            // 
            // Title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _eventType
            // 
            resources.ApplyResources(this._eventType, "_eventType");
            this._eventType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._eventType.Name = "_eventType";
            // 
            // _mode
            // 
            resources.ApplyResources(this._mode, "_mode");
            this._mode.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._mode.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_fileType.LookUpEditProperties.AutoHeight")));
            this._mode.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_fileType.LookUpEditProperties.Buttons"))))});
            this._mode.Name = "_mode";
            // 
            // VideoWallEventDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "VideoWallEventDetailView";
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._object.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewPortIndex.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mode.LookUpEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
