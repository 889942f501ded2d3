/*
 * Builds the channel details page as one column of rows in a table layout and binds them to a
 * ChannelDetailViewModel when the page loads. Editable fields bind two-way. The device, server,
 * icon and source id are shown one-way, partly through the view model's ChannelViewModel.
 * Recording configurations and storages use read-only picker boxes whose buttons run the view
 * model's select commands. Rows for edge recording, passive mode and keeping the service
 * connection are hidden or shown according to what the channel supports. An error manager is
 * registered last, over all these bindings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using static Garvanex.Controls.UiGlobals;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The details page of a channel: its title, its device and server (read-only), its icon, the recording configurations and
    /// storages of its streams, the video-loss time, passive mode and its source id.
    /// </summary>
    public class ChannelDetailView : DetailPageView
    {
        private IContainer components;
        private GarvanexTableLayoutPanel _innerTableLayoutPanel;
        private GarvanexTextBox _title;
        private GarvanexTextBox _device;
        private GarvanexTextBox _server;
        private GarvanexIconEditBox _icon;
        private GarvanexIconEditBox _recordingConfig;
        private GarvanexIconEditBox _mainstreamStorage;
        private GarvanexIconEditBox _substreamRecordingConfig;
        private GarvanexIconEditBox _substreamStorage;
        private GarvanexIconEditBox _edgeStreamRecordingConfig;
        private GarvanexIconEditBox _edgeStreamStorage;
        private GarvanexTextBox _videoLostTime;
        private GarvanexCheckBox _passiveMode;
        private GarvanexCheckBox _keepServiceConnection;
        private GarvanexTextBox _sourceGuid;

        public ChannelDetailView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Bindings are made after the base load, so they are added each time OnLoad runs.
            base.OnLoad(e);
            // The view model is assigned before the page loads.
            BindViewModel();
        }

        private void BindViewModel()
        {
            // Throws if the view model is not a ChannelDetailViewModel.
            var vm = (ChannelDetailViewModel)ViewModel;

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, vm, x => x.Title);
            // One-way and inverted: the title is read-only exactly when IsTitleEditable is false.
            ControlBindings.AddOneWayBinding(_title.TextEdit, x => x.ReadOnly, vm, x => x.IsTitleEditable, x => !x);
            // The device row shows the device's title, or is empty when there is no device.
            ControlBindings.AddOneWayBinding(_device.TextEdit, x => x.EditValue, vm.ChannelViewModel, x => x.Device, x => x?.Title);
            // A ServerId of 0 shows the "no server" resource text; any other id, such as 5, is
            // shown through the resource display-name formatter.
            ControlBindings.AddOneWayBinding(_server.TextEdit, x => x.EditValue, vm.ChannelViewModel, x => x.CsObject,
                x => x.ServerId == 0 ? Properties.Resources.Default_None_Server : x.ServerId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

            // An icon id the bitmap cache lacks shows no image.
            ControlBindings.AddOneWayBinding(_icon.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, vm, x => x.IconId,
                x => x != null && BitmapCache.TryGetValue(x, out var image) ? image : null);
            // The icon box only displays the image, and the icon changes through SelectIconCommand
            // on its button.
            ControlBindings.AddCommandBinding(_icon.GarvanexIconTextEditButton.SimpleButton, vm.SelectIconCommand);

            // Recording configurations bind through BindResourceId and storages through
            // BindServerStorageId, each paired with the command that picks it.
            BindResourcePicker(_recordingConfig, vm, x => x.MainstreamRecordingConfigId, vm.SelectRecordingConfigCommand);
            BindStoragePicker(_mainstreamStorage, vm, x => x.MainstreamStorageId, vm.SelectStorageCommand);
            BindResourcePicker(_substreamRecordingConfig, vm, x => x.SubstreamRecordingConfigId, vm.SelectSubstreamRecordingConfigCommand);
            BindStoragePicker(_substreamStorage, vm, x => x.SubstreamStorageId, vm.SelectSubstreamStorageCommand);
            BindResourcePicker(_edgeStreamRecordingConfig, vm, x => x.EdgeStreamRecordingConfigId, vm.SelectEdgeStreamRecordingConfigCommand);
            BindStoragePicker(_edgeStreamStorage, vm, x => x.EdgeStreamStorageId, vm.SelectEdgeStreamStorageCommand);
            // The device's own recording is offered only when its model records on the device.
            ControlBindings.AddOneWayBinding(_edgeStreamRecordingConfig, x => x.Visible, vm, x => x.IsEdgeRecordingSupported);
            ControlBindings.AddOneWayBinding(_edgeStreamStorage, x => x.Visible, vm, x => x.IsEdgeRecordingSupported);

            // Two-way, in seconds; its caption is registered below under the property name.
            ControlBindings.AddBinding(_videoLostTime.TextEdit, x => x.EditValue, vm, x => x.VideoLostTimeSeconds);

            // Passive mode is shown only for the models that offer it.
            ControlBindings.AddBinding(_passiveMode.CheckEdit, x => x.Checked, vm, x => x.PassiveMode);
            ControlBindings.AddBinding(_keepServiceConnection.CheckEdit, x => x.Checked, vm, x => x.KeepServiceConnection);
            ControlBindings.AddOneWayBinding(_passiveMode, x => x.Visible, vm, x => x.SupportedChannelFlags,
                x => x.HasFlag(DeviceChannel.ChannelFlag.PassiveMode));
            // Like passive mode, this row is visible only when the supported channel flags include
            // KeepServiceConnection.
            ControlBindings.AddOneWayBinding(_keepServiceConnection, x => x.Visible, vm, x => x.SupportedChannelFlags,
                x => x.HasFlag(DeviceChannel.ChannelFlag.KeepServiceConnection));

            // One-way into a box made read-only in InitializeComponent.
            ControlBindings.AddOneWayBinding(_sourceGuid.TextEdit, x => x.EditValue, vm, x => x.SourceGuid);

            // Property names map to captions, so the captions must already be applied from
            // resources, which InitializeComponent does in the constructor.
            vm.FieldNames[nameof(ChannelDetailViewModel.Title)] = _title.Caption;
            vm.FieldNames[nameof(ChannelDetailViewModel.VideoLostTimeSeconds)] = _videoLostTime.Caption;

            // Registered last, so the error manager finds every bound editor.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        /// <summary>
        /// The property expression selects an int resource id on the view model; the box shows it
        /// and its button runs the command.
        /// </summary>
        private void BindResourcePicker(GarvanexIconEditBox box, ChannelDetailViewModel vm, System.Linq.Expressions.Expression<Func<ChannelDetailViewModel, int>> property, ICommand command)
        {
            ControlBindings.BindResourceId(box.GarvanexIconTextEditButton.IconTextEdit, vm, property);
            ControlBindings.AddCommandBinding(box.GarvanexIconTextEditButton.SimpleButton, command);
        }

        /// <summary>
        /// Same as BindResourcePicker, but the id is shown as a server storage.
        /// </summary>
        private void BindStoragePicker(GarvanexIconEditBox box, ChannelDetailViewModel vm, System.Linq.Expressions.Expression<Func<ChannelDetailViewModel, int>> property, ICommand command)
        {
            ControlBindings.BindServerStorageId(box.GarvanexIconTextEditButton.IconTextEdit, vm, property);
            ControlBindings.AddCommandBinding(box.GarvanexIconTextEditButton.SimpleButton, command);
        }

        protected override void Dispose(bool disposing)
        {
            // The base is always disposed, even when there is no container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, then places each in column 0 of the inner table, in its own row
        /// from 0 to 13 in the listed order. It then applies resources and sizes by control name.
        /// Layout is suspended and Panel initialization is bracketed by BeginInit and EndInit, so
        /// everything is laid out once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ChannelDetailView));
            _innerTableLayoutPanel = new GarvanexTableLayoutPanel();
            _title = new GarvanexTextBox();
            _device = new GarvanexTextBox();
            _server = new GarvanexTextBox();
            _icon = NewPicker();
            _recordingConfig = NewPicker();
            _mainstreamStorage = NewPicker();
            _substreamRecordingConfig = NewPicker();
            _substreamStorage = NewPicker();
            _edgeStreamRecordingConfig = NewPicker();
            _edgeStreamStorage = NewPicker();
            _videoLostTime = new GarvanexTextBox();
            _passiveMode = new GarvanexCheckBox();
            _keepServiceConnection = new GarvanexCheckBox();
            _sourceGuid = new GarvanexTextBox();
            ((ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            _innerTableLayoutPanel.SuspendLayout();
            SuspendLayout();

            Panel.Controls.Add(_innerTableLayoutPanel);
            resources.ApplyResources(_innerTableLayoutPanel, "_innerTableLayoutPanel");
            _innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            var row = 0;
            foreach (var control in new Control[]
                     {
                         _title, _device, _server, _icon, _recordingConfig, _mainstreamStorage, _substreamRecordingConfig, _substreamStorage,
                         _edgeStreamRecordingConfig, _edgeStreamStorage, _videoLostTime, _passiveMode, _keepServiceConnection, _sourceGuid
                     })
            {
                _innerTableLayoutPanel.Controls.Add(control, 0, row++);
            }

            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.Name = "_title";
            foreach (var box in new[] { _device, _server })
            {
                box.EditMaximumSize = new System.Drawing.Size(380, 0);
                box.TextEditProperties.ReadOnly = true;
            }

            resources.ApplyResources(_device, "_device");
            _device.Name = "_device";
            resources.ApplyResources(_server, "_server");
            _server.Name = "_server";
            resources.ApplyResources(_icon, "_icon");
            _icon.Name = "_icon";
            resources.ApplyResources(_recordingConfig, "_recordingConfig");
            _recordingConfig.Name = "_recordingConfig";
            resources.ApplyResources(_mainstreamStorage, "_mainstreamStorage");
            _mainstreamStorage.Name = "_mainstreamStorage";
            resources.ApplyResources(_substreamRecordingConfig, "_substreamRecordingConfig");
            _substreamRecordingConfig.Name = "_substreamRecordingConfig";
            resources.ApplyResources(_substreamStorage, "_substreamStorage");
            _substreamStorage.Name = "_substreamStorage";
            resources.ApplyResources(_edgeStreamRecordingConfig, "_edgeStreamRecordingConfig");
            _edgeStreamRecordingConfig.Name = "_edgeStreamRecordingConfig";
            resources.ApplyResources(_edgeStreamStorage, "_edgeStreamStorage");
            _edgeStreamStorage.Name = "_edgeStreamStorage";
            resources.ApplyResources(_videoLostTime, "_videoLostTime");
            _videoLostTime.EditMaximumSize = new System.Drawing.Size(100, 0);
            _videoLostTime.Name = "_videoLostTime";
            resources.ApplyResources(_passiveMode, "_passiveMode");
            _passiveMode.Name = "_passiveMode";
            resources.ApplyResources(_keepServiceConnection, "_keepServiceConnection");
            _keepServiceConnection.Name = "_keepServiceConnection";
            resources.ApplyResources(_sourceGuid, "_sourceGuid");
            _sourceGuid.EditMaximumSize = new System.Drawing.Size(380, 0);
            _sourceGuid.TextEditProperties.ReadOnly = true;
            _sourceGuid.Name = "_sourceGuid";

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "ChannelDetailView";
            ((ISupportInitialize)Panel).EndInit();
            _innerTableLayoutPanel.ResumeLayout(false);
            _innerTableLayoutPanel.PerformLayout();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// A read-only box whose button opens a picker.
        /// </summary>
        private static GarvanexIconEditBox NewPicker()
        {
            // The button is shown while its own maximum size is left at 0 by 0, and the edit is
            // capped at 380 wide.
            var box = new GarvanexIconEditBox
            {
                EditMaximumSize = new System.Drawing.Size(380, 0),
                IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0),
                IsButtonVisible = true
            };
            // Read-only so the value changes only through the command bound to the button.
            box.IconTextEditProperties.ReadOnly = true;
            return box;
        }
    }
}
