/*
 * Backs a channel's configuration page with four commands: channel properties, channel analytics
 * (VCA) properties, the ONVIF imaging dialog, and the device's web page in a browser. Load stores
 * the channel as a DeviceChannel and calls UpdateState. The can-execute checks read that stored
 * channel, so Load must run before they are evaluated. The three dialog commands set _isProcessing
 * around the call, which makes their can-execute checks return false, and report any exception
 * through DialogUtils. The VCA and ONVIF commands are exposed only through properties that return
 * null when the device model does not qualify.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;

using CentralServer;

using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Channel.Dialogs;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class ChannelConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// These two commands are not registered; they reach callers only through the gated
        /// properties below.
        /// </summary>
        private readonly Infrastructure.Bindings.Commands.ICommand _openVcaPropertiesCommand;
        private readonly Infrastructure.Bindings.Commands.ICommand _showOnvifImagingSettingsCommand;

        /// <summary>
        /// True only while a dialog command is running; it is reset in each command's finally
        /// block.
        /// </summary>
        private bool _isProcessing;
        private DeviceChannel _resource;

        public ChannelConfigurationViewModel()
        {
            _openVcaPropertiesCommand = new HardCommand(ExecuteOpenVcaPropertiesCommand, CanExecuteOpenVcaPropertiesCommand);
            _showOnvifImagingSettingsCommand = new HardCommand(ExecuteShowOnvifImagingSettingsCommand, CanExecuteShowOnvifImagingSettingsCommand);

            RegisterCommand(OpenChannelPropertiesCommand = new HardCommand(ExecuteOpenChannelPropertiesCommand, CanExecuteOpenChannelPropertiesCommand));
            RegisterCommand(OpenDeviceInBrowserCommand = new HardCommand(ExecuteOpenInBrowserCommand, CanExecuteOpenInBrowserCommand));
        }

        public ChannelViewModel ChannelViewModel => (ChannelViewModel)ParentViewModel;

        public int Handle { get; set; }

        [NotifyPropertyChanged(false)]
        public bool IsNewConfig => ChannelViewModel.DeviceModel?.Capabilities.HasFlag(DeviceModelCapabilities.ConfigWriter) ?? false;

        public Infrastructure.Bindings.Commands.ICommand OpenChannelPropertiesCommand { get; private set; }

        public Infrastructure.Bindings.Commands.ICommand OpenDeviceInBrowserCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public Infrastructure.Bindings.Commands.ICommand OpenVcaPropertiesCommand => new FeatureRestriction(Feature.CanConfigureChannelAnalytics).CheckAccess() && (ChannelViewModel.DeviceModel?.IsManagedDevice() ?? false) ? _openVcaPropertiesCommand : null;

        [NotifyPropertyChanged(false)]
        public Infrastructure.Bindings.Commands.ICommand ShowOnvifImagingSettingsCommand => !(ChannelViewModel.DeviceModel?.IsNewOnvif() ?? false)? null: _showOnvifImagingSettingsCommand;

        public void Load(ICSObject resource, ObjectResult response)
        {
            // The cast throws InvalidCastException if the object is not a DeviceChannel.
            _resource = (DeviceChannel)resource;

            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
        }

        private bool CanExecuteOpenChannelPropertiesCommand()
        {
            // Requires an owning server and a non-replicated channel. For example, ServerId 3 with
            // ReplicationChannelId 0 is enabled while idle, but ReplicationChannelId 7 disables
            // it.
            return !_isProcessing
                   && _resource.ServerId != 0
                   && _resource.ReplicationChannelId == 0;
        }

        private bool CanExecuteOpenInBrowserCommand()
        {
            // The checks run in order, and the first failure returns false: device present,
            // ManagedDevice config flag set, host not blank, and the model not listing the
            // ChannelVnc feature.
            if (ChannelViewModel.Device == null)
            {
                return false;
            }

            if (!ChannelViewModel.Device.ConfigFlags.HasFlag(DeviceModelCapabilities.ManagedDevice))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(ChannelViewModel.Device.Host))
            {
                return false;
            }

            if(ChannelViewModel.DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.ChannelVnc) ?? false)
            {
                return false;
            }

            return true;
        }

        private bool CanExecuteOpenVcaPropertiesCommand()
        {
            // Uses the same rule as opening channel properties, plus the model must have
            // ConfigWriter capability.
            return !_isProcessing
                   && _resource.ServerId != 0
                   && _resource.ReplicationChannelId == 0
                   && IsNewConfig;
        }

        private bool CanExecuteShowOnvifImagingSettingsCommand()
        {
            return !_isProcessing
                   && _resource.ServerId != 0
                   && _resource.ReplicationChannelId == 0;            
        }

        private void ExecuteShowOnvifImagingSettingsCommand()
        {
            _isProcessing = true;
            try
            {
                // The dialog receives a CloneEx copy of the channel, not the stored _resource
                // instance.
                ImagingDialogView.ShowImagingProperties(_resource.CloneEx());
            }
            catch (Exception ex)
            {
                DialogUtils.ShowError(ex.Message);
            }
            finally
            {
                _isProcessing = false;
            }

            // Runs after the finally block, so the state update sees _isProcessing already
            // cleared.
            UpdateState();
        }
        
        private void ExecuteOpenChannelPropertiesCommand()
        {
            _isProcessing = true;

            try
            {
                // Routed to the channel's own server by ServerId, passing this page's Handle and
                // the channel's title and id.
                ServerHelpers.Execute(_resource.ServerId, x => x.ShowChannelProperties(Handle, _resource.Title, _resource.Id));
            }
            catch (Exception ex)
            {
                DialogUtils.ShowError(ex.Message);
            }
            finally
            {
                _isProcessing = false;
            }

            UpdateState();
        }

        private void ExecuteOpenInBrowserCommand()
        {
            if (ChannelViewModel.Device != null)
            {
                try
                {
                    var host = ChannelViewModel.Device.Host.Trim();
                    var port = ChannelViewModel.Device.Port;

                    var builder = new UriBuilder(ChannelViewModel.Device.Secure ? Uri.UriSchemeHttps : Uri.UriSchemeHttp, host);

                    // A port of 0 or less is left unset, so the URL uses the scheme's default
                    // port.
                    if (port > 0)
                    {
                        builder.Port = port;
                    }
                    // Any exception from building the URL or starting the process is caught and no
                    // message is shown.
                    System.Diagnostics.Process.Start(builder.ToString());
                }
                catch (Exception)
                {
                }
            }
        }
        
        private void ExecuteOpenVcaPropertiesCommand()
        {
            _isProcessing = true;

            try
            {
                // Same routing as channel properties, but it opens the analytics properties
                // instead.
                ServerHelpers.Execute(_resource.ServerId, x => x.ShowChannelAnalyticsProperties(Handle, _resource.Title, _resource.Id));
            }
            catch (Exception ex)
            {
                DialogUtils.ShowError(ex.Message);
            }
            finally
            {
                _isProcessing = false;
            }

            UpdateState();
        }        
    }
}
