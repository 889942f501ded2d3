/*
 * Code-behind for a channel configuration page that, once loaded, binds four designer-built
 * buttons to commands on its view model and attaches an error manager reading that view model. The
 * ViewModel property must be set before load, since BindViewModel dereferences it.
 */
using System;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class ChannelConfigurationView : DetailPageView
    {
        private ChannelConfigurationViewModel _viewModel;

        public ChannelConfigurationView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get => _viewModel;

            // Any object other than a ChannelConfigurationViewModel throws InvalidCastException
            // here.
            set => _viewModel = (ChannelConfigurationViewModel)value;
        }

        protected override void OnLoad(EventArgs e)
        {
            // In the designer both base loading and binding are skipped.
            if (DesignMode)
                return;

            base.OnLoad(e);

            BindViewModel();

            var _ = new Garvanex.Controls.Helpers.DxPropertyErrorManager(this)
            {
                DataSource = _viewModel
            };
        }

        private void BindViewModel()
        {
            // Reading Handle creates the window handle if needed; it is passed as an int.
            _viewModel.Handle = (int)Handle;

            // The negating converter hides the properties button whenever IsNewConfig is true.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(
                _openProperties,
                x => x.Visible,
                _viewModel,
                x => x.IsNewConfig,
                x => !x);

            ControlBindings.AddCommandBinding(_openProperties, _viewModel.OpenChannelPropertiesCommand);

            ControlBindings.AddCommandBinding(
                _openVcaProperties,
                _viewModel,
                x => x.OpenVcaPropertiesCommand);

            ControlBindings.AddCommandBinding(_openDeviceInBrowser, _viewModel.OpenDeviceInBrowserCommand);

            ControlBindings.AddCommandBinding(
                _showImagingProperties,
                _viewModel,
                x => x.ShowOnvifImagingSettingsCommand);
        }
    }
}
