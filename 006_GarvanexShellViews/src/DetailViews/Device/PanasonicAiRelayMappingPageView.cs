/*
 * Binds the relay mapping page's three channel boxes to its view model when the page loads. Each
 * box's text edit shows the resource id in ChannelId2, ChannelId3 or ChannelId4. Each box's button
 * runs the matching select command, and that command also drives the button's visibility and
 * enabled state.
 */
using System;
using System.Linq.Expressions;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    public partial class PanasonicAiRelayMappingPageView : DetailPageView
    {
    #region Public
        /// <summary>
        /// Constructor
        /// </summary>
        public PanasonicAiRelayMappingPageView() {
            InitializeComponent();
        }
	#endregion
    #region Private
        /// <summary>
        /// ViewModel must be assigned before the page loads, because binding reads it here and not
        /// in the constructor.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel() {
            // This is a direct cast, so a view model of any other type throws
            // InvalidCastException.
            var viewModel = (PanasonicAiRelayMappingPageViewModel)ViewModel;

            ControlBindings.BindResourceId(_channelId2.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.ChannelId2);
            ControlBindings.AddCommandBinding(_channelId2.GarvanexIconTextEditButton.SimpleButton, viewModel, x => x.SelectChannelId2Command, BindingOptions.Visible, BindingOptions.Enabled);
            ControlBindings.BindResourceId(_channelId3.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.ChannelId3);
            ControlBindings.AddCommandBinding(_channelId3.GarvanexIconTextEditButton.SimpleButton, viewModel, x => x.SelectChannelId3Command, BindingOptions.Visible, BindingOptions.Enabled);
            ControlBindings.BindResourceId(_channelId4.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.ChannelId4);
            ControlBindings.AddCommandBinding(_channelId4.GarvanexIconTextEditButton.SimpleButton, viewModel, x => x.SelectChannelId4Command, BindingOptions.Visible, BindingOptions.Enabled);
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
            // Each key comes from nameof, so it stays in step with its property after a rename.
            viewModel.FieldNames[nameof(viewModel.ChannelId2)] = _channelId2.Caption;
            viewModel.FieldNames[nameof(viewModel.ChannelId3)] = _channelId3.Caption;
            viewModel.FieldNames[nameof(viewModel.ChannelId4)] = _channelId4.Caption;
        }
	#endregion
    }
}
