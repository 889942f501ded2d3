using System;
using System.Collections.Generic;
using System.ComponentModel;
using CentralServer;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    /// <summary>
    /// The table of a server's storage directories.
    /// </summary>
    public class DirectoriesTableViewModel : BaseGridViewModel<DirectoriesTableItem>
    {
        private readonly Func<IEnumerable<RecordingDiskInformation>> _getLocalDirectories;

        public DirectoriesTableViewModel(Func<IEnumerable<RecordingDiskInformation>> getLocalDirectories)
            : base(new BindingList<DirectoriesTableItem>())
        {
            _getLocalDirectories = getLocalDirectories;
        }

        /// <summary>
        /// The server's disks a local directory can be put on.
        /// </summary>
        public IEnumerable<RecordingDiskInformation> GetAvailableLocalDirectories()
        {
            return _getLocalDirectories();
        }
    }
}
