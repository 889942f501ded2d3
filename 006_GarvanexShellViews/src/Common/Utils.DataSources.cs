using System.Linq;
using CentralServer;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick one of the data sources, or none (id 0) with allowNone, starting at
        /// the given one. Returns true and the picked data source when the user accepts a choice.
        /// </summary>
        public static bool SelectDataSource(ref IResource dataSource, bool allowNone)
        {
            var id = dataSource?.Id ?? 0;
            if (!SelectResource<DataSource>(ref id, allowNone))
            {
                return false;
            }

            dataSource = Globals.CurrentSession.DataReader.GetCachedItem<DataSource>(id) ?? new DataSource { Id = id };
            return true;
        }
    }
}
