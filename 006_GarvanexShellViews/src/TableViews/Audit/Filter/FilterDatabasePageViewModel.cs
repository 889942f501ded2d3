using System.Collections.Generic;
using AuditData;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Views;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    /// <summary>
    /// Source page of the audit filter: the server whose journal is read, and its database. A
    /// change looks up the time of the source's first record again.
    /// </summary>
    [View(typeof(FilterDatabasePageView))]
    public class FilterDatabasePageViewModel : PageViewModel
    {
        private SourceDatabase? _database;
        private int _serverId;

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public SourceDatabase? Database
        {
            get { return _database; }
            set
            {
                if (SetField2(ref _database, value))
                {
                    Parent.UpdateFirstRecordTime();
                }
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int ServerId
        {
            get { return _serverId; }
            set
            {
                if (SetField2(ref _serverId, value))
                {
                    Parent.UpdateFirstRecordTime();
                }
            }
        }

        /// <summary>
        /// The servers whose journal may be read.
        /// </summary>
        public IEnumerable<Server> Servers => Globals.CurrentSession.DataReader.GetCache<Server>().Values;

        public FilterViewModel Parent { get; set; }

        public override void Load()
        {
            _database = Parent.AuditQuery.Database;
            _serverId = Parent.AuditQuery.ServerId;
            ResetChanges();
            Update();
            Parent.UpdateFirstRecordTime();
        }

        public override void Save()
        {
            Parent.AuditQuery.Database = Database;
            Parent.AuditQuery.ServerId = ServerId;
        }
    }
}
