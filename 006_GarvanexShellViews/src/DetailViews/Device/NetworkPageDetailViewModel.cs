/*
 * Edits a device's network settings and offers two actions: opening the device's web page and
 * pinging it. Host and Port are validated by the shared IsValidHost and IsValidPort checks, and
 * the same checks decide whether the commands can run. Each change to Host or Port raises
 * CanExecuteChanged on both commands, while IsPingingDevice re-checks only the ping command. The
 * base class calls LoadDevice and SaveDevice to copy the values; the host is trimmed when it is
 * saved and again each time it is used.
 */
using System;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// The network page of a device: its host, port, HTTPS, the credentials the server signs in
    /// with, and commands to open the device's web page and to ping it.
    /// </summary>
    public class NetworkPageDetailViewModel : DeviceCredentialsPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// Passed to Ping.Send, which takes its timeout in milliseconds, so a ping gives up after 3
        /// seconds.
        /// </summary>
        private const int PingTimeout = 3000;

        private readonly HardCommand _openDeviceInBrowserCommand;
        private readonly HardCommand _pingDeviceCommand;
        private string _host;
        private int _port;
        private bool _isSecure;
        private bool _isPingingDevice;

        public NetworkPageDetailViewModel()
        {
            AddValidationRule(() => Host, () => this, x => IsValidHost(x.Host),
                              x => string.Format(Resources.GenericValidation_Field_NotValidHostOrIpAddress_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => Port, () => this, x => x.Port.IsValidPort(),
                              x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat), ValidationSeverity.Error);

            // Opening the page needs both a valid host and a valid port, because both go into the
            // URL.
            _openDeviceInBrowserCommand = new HardCommand(ExecuteOpenDeviceInBrowserCommand, () => IsValidHost(Host) && Port.IsValidPort());
            RegisterCommand(_openDeviceInBrowserCommand);
            // Pinging uses no port, so only the host has to be valid, and no ping may already be
            // running.
            _pingDeviceCommand = new HardCommand(ExecutePingDeviceCommand, () => !IsPingingDevice && IsValidHost(Host));
            RegisterCommand(_pingDeviceCommand);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Host
        {
            get { return _host; }
            set
            {
                SetField2(ref _host, value);
                // Validity depends on the new value, so the commands' enabled state is recomputed
                // after each change.
                RaiseCommandsCanExecuteChanged();
            }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int Port
        {
            get { return _port; }
            set
            {
                SetField2(ref _port, value);
                RaiseCommandsCanExecuteChanged();
            }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsSecure
        {
            get { return _isSecure; }
            set { SetField2(ref _isSecure, value); }
        }

        /// <summary>
        /// Every device signs in with a user name, so the field is always shown.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsUsernameVisible { get; private set; } = true;

        /// <summary>
        /// True while a ping runs; the ping command stays disabled until it ends.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsPingingDevice
        {
            get { return _isPingingDevice; }
            private set
            {
                SetField2(ref _isPingingDevice, value);
                // Only the ping command reads this flag, so only its state is refreshed.
                _pingDeviceCommand.RaiseCanExecuteChanged();
            }
        }

        public ICommand OpenDeviceInBrowserCommand => _openDeviceInBrowserCommand;

        public ICommand PingDeviceCommand => _pingDeviceCommand;

        protected override void LoadDevice(CentralServer.Device device)
        {
            Host = device.Host;
            Port = device.Port;
            IsSecure = device.Secure;
        }

        protected override void SaveDevice(CentralServer.Device device)
        {
            // Trimming matches IsValidHost: " cam1 " passes validation and is saved as "cam1". A
            // null host stays null.
            device.Host = Host?.Trim();
            device.Port = Port;
            device.Secure = IsSecure;
        }

        private static bool IsValidHost(string host)
        {
            var trimmed = host?.Trim();
            // A trimmed value passes if it is either a host name or an IP address.
            return trimmed.IsValidHostName() || ValidationHelpers.IsValidIpAddress(trimmed);
        }

        private void RaiseCommandsCanExecuteChanged()
        {
            // The ?. makes the call skip any command the constructor has not yet created.
            _openDeviceInBrowserCommand?.RaiseCanExecuteChanged();
            _pingDeviceCommand?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Opens the device's web page, over HTTPS when the device is secure, in the default browser.
        /// </summary>
        private void ExecuteOpenDeviceInBrowserCommand()
        {
            var uri = new UriBuilder(IsSecure ? Uri.UriSchemeHttps : Uri.UriSchemeHttp, Host.Trim(), Port).Uri;
            try
            {
                // Starting a URL hands it to the system's default handler; any failure is shown as
                // an error dialog rather than thrown.
                Process.Start(uri.AbsoluteUri);
            }
            catch (Exception ex)
            {
                DialogUtils.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Pings the host in the background and tells whether it replied.
        /// </summary>
        private async void ExecutePingDeviceCommand()
        {
            // The host is read once, before the await, so the message names the host that was
            // actually pinged even if the field changes meanwhile.
            var host = Host.Trim();
            IsPingingDevice = true;
            string error = null;
            PingReply reply = null;
            try
            {
                using (var ping = new Ping())
                {
                    // Task.Run keeps the blocking Send off the UI thread; the Ping is disposed
                    // only after the awaited task ends.
                    reply = await Task.Run(() => ping.Send(host, PingTimeout));
                }
            }
            catch (Exception ex)
            {
                // The innermost exception's message is kept, as it usually names the actual
                // network failure.
                error = ex.GetBaseException().Message;
            }
            finally
            {
                // Cleared in finally, so the ping command is enabled again after success, failure
                // or exception.
                IsPingingDevice = false;
            }

            if (reply?.Status == IPStatus.Success)
            {
                MessageBox.Show(string.Format(Resources.NetworkPageDetailViewModel_PingDevice_Reply_Format, host, reply.RoundtripTime),
                                Resources.GarvanexObjectView_GetDefaultViewInfo_Network, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The detail is the exception message if one was thrown, otherwise the reply
                // status, for example TimedOut.
                DialogUtils.ShowWarning(string.Format(Resources.NetworkPageDetailViewModel_PingDevice_NoReply_Format, host), error ?? reply?.Status.ToString());
            }
        }
    }
}
