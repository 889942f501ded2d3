using System.IO.Ports;
using CentralServer.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    /// <summary>
    /// The serial port settings of a device a server reaches through a port (a GSM modem, a serial
    /// data source): the port's name and how it is set up.
    /// </summary>
    [View(typeof(ComPortConfigView))]
    public class ComPortConfigViewModel : ChangeableViewModel
    {
        private string _portName;
        private int _baudRate;
        private int _dataBits;
        private Parity _parity;
        private StopBits _stopBits;

        public ComPortConfigViewModel()
        {
            AddValidationRule(() => PortName, () => this, x => !string.IsNullOrWhiteSpace(x.PortName),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
            AddValidationRule(() => BaudRate, () => this, x => x.BaudRate > 0,
                x => Resources.GenericValidation_FieldOutOfRange_ErrorFormat, ValidationSeverity.Error);
            // A serial character has 5 to 8 data bits.
            AddValidationRule(() => DataBits, () => this, x => x.DataBits.IsInRange(5, 8),
                x => Resources.GenericValidation_FieldOutOfRange_ErrorFormat, ValidationSeverity.Error);
        }

        /// <summary>
        /// The server whose port it is.
        /// </summary>
        public int ServerId { get; set; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string PortName
        {
            get { return _portName; }
            set { SetField2(ref _portName, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int BaudRate
        {
            get { return _baudRate; }
            set { SetField2(ref _baudRate, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int DataBits
        {
            get { return _dataBits; }
            set { SetField2(ref _dataBits, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public Parity Parity
        {
            get { return _parity; }
            set { SetField2(ref _parity, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public StopBits StopBits
        {
            get { return _stopBits; }
            set { SetField2(ref _stopBits, value); }
        }

        /// <summary>
        /// Shows the settings; they become the unchanged state.
        /// </summary>
        public void SetConfig(DataSourceComPortConfig config)
        {
            PortName = config.PortName;
            BaudRate = config.BaudRate;
            DataBits = config.DataBits;
            Parity = config.Parity;
            StopBits = config.StopBits;
            ResetChanges();
            Update();
        }

        /// <summary>
        /// The settings as edited.
        /// </summary>
        public DataSourceComPortConfig GetConfig()
        {
            return new DataSourceComPortConfig { PortName = PortName, BaudRate = BaudRate, DataBits = DataBits, Parity = Parity, StopBits = StopBits };
        }
    }
}
