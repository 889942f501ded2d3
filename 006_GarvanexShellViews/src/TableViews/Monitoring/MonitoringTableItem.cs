using CentralServer;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring
{
    /// <summary>
    /// The state of a monitored object, from the least to the most severe.
    /// </summary>
    public enum TableItemStatus
    {
        Ok,
        Unknown,
        Warning,
        Critical
    }

    /// <summary>
    /// What a monitoring row can warn of; All stands for every warning where warnings are ignored.
    /// </summary>
    public enum WarningType
    {
        All,
        NotEnoughSpaceForQuota
    }

    /// <summary>
    /// A warning of a monitoring row, with the text the row shows for it.
    /// </summary>
    public class Warning
    {
        public Warning(WarningType type)
        {
            Type = type;
        }

        public WarningType Type { get; }

        public string Text
        {
            get { return Type == WarningType.NotEnoughSpaceForQuota ? Resources.Warning_NotEnoughSpaceForQuota_Text : Type.ToString(); }
        }
    }

    /// <summary>
    /// A row of a monitoring table: the monitored object, its icon and its state.
    /// </summary>
    public abstract class MonitoringTableItem
    {
        protected MonitoringTableItem(ICSObject csObject)
        {
            CsObject = csObject;
        }

        public ICSObject CsObject { get; }

        public ImageType ImageType { get; protected set; }

        public TableItemStatus Status { get; protected set; }

        /// <summary>
        /// Raises the state to the given one when that is more severe.
        /// </summary>
        protected void UpdateStatus(TableItemStatus status)
        {
            if (status > Status)
            {
                Status = status;
            }
        }
    }
}
