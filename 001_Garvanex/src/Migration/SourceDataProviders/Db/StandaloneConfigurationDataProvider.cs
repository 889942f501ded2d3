using CentralServer;

namespace Garvanex.Migration.SourceDataProviders.Db
{
    /// <summary>
    /// The objects read from a configuration file for an import into the context it is made for.
    /// </summary>
    public class StandaloneConfigurationDataProvider
    {
        public StandaloneConfigurationDataProvider(MigrationContext context)
        {
        }

        /// <summary>
        /// The objects read, by class.
        /// </summary>
        public EntitySet EntitySet { get; set; }
    }
}
