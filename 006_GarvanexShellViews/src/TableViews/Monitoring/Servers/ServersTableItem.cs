using System;
using CentralServer.ArchiveStatistic;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    /// <summary>
    /// Row for one server of the servers monitor: a server that reports its status is Ok, with the
    /// time of its report; one that does not (not connected) is Unknown.
    /// </summary>
    public class ServersTableItem : MonitoringTableItem
    {
        public ServersTableItem(CentralServer.Server server, ServerStatus serverStatus) : base(server)
        {
            ImageType = ImageType.Server;
            Title = server.GetDisplayTitle();
            StatusTime = serverStatus?.StatusTime.FromAODate().ConvertToNullIfInvalidOrZero().FromServerToUiTime();
            UpdateStatus(serverStatus == null ? TableItemStatus.Unknown : TableItemStatus.Ok);
        }

        public string Title { get; }

        /// <summary>
        /// When the server last reported its status, in the user's time; null without a report.
        /// </summary>
        public DateTime? StatusTime { get; }
    }
}
