using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Tools;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    /// <summary>
    /// View model of PosOutputPropertiesView: how the overlay editor shows the receipts of the
    /// channel's POS terminal (a data source and the terminal's id in it) over the video.
    /// </summary>
    [View(typeof(PosOutputPropertiesView))]
    class GarvanexPosOutputUiProperties : ChangeableViewModel
    {
        private readonly PosOverlayConfig _config;
        private int _dataSourceId;
        private string _dataId;

        public GarvanexPosOutputUiProperties(PosOverlayConfig config, int dataSourceId, string dataId)
        {
            _config = config;
            _dataSourceId = dataSourceId;
            _dataId = dataId;

            this.SetCommand(x => x.ChangeDataSourceCommand, Utils.CreateSelectResourceCommand<CentralServer.DataSource>(() => DataSourceId, x => DataSourceId = x, true));
        }

        /// <summary>
        /// The receipts' settings as edited.
        /// </summary>
        public PosOverlayConfig Config => _config;

        public ICommand ChangeDataSourceCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public string Type => DxHtmlTools.AppendImageTag("", ImageType.Pos) + " " + Resources.GarvanexPosOutputUiProperties_Type_PosOutput;

        public int LineCount
        {
            get => _config.LineCount;
            set => _config.LineCount = value;
        }

        /// <summary>
        /// Seconds a receipt line stays shown.
        /// </summary>
        public int LineTimeout
        {
            get => _config.LineTimeout;
            set => _config.LineTimeout = value;
        }

        public System.Drawing.Color TextColor
        {
            get => System.Drawing.Color.FromArgb(_config.TextColor);
            set => _config.TextColor = value.ToArgb();
        }

        /// <summary>
        /// The data source the receipts come from (0: none).
        /// </summary>
        public int DataSourceId
        {
            get => _dataSourceId;
            set
            {
                _dataSourceId = value;
                Update();
            }
        }

        /// <summary>
        /// The terminal's id in the data source.
        /// </summary>
        public string DataId
        {
            get => _dataId;
            set => _dataId = value;
        }
    }
}
