// Stands in for the central server's installation information on this machine (it can't be had here).
namespace CentralServer
{
    /// <summary>
    /// What of the server is installed on this machine.
    /// </summary>
    public static class InformationHelper
    {
        /// <summary>
        /// The product of the server on this machine: the stand-in's in-process server, a Monitor
        /// (a Recording server needs an ActiveVOD licence, which the stand-in never grants).
        /// </summary>
        public static ProductTypes GetServerProductType()
        {
            return ProductTypes.Monitor;
        }

        /// <summary>
        /// Upgrades a configuration database of an older version in place (keeping a copy of it
        /// when asked). The stand-in writes its configuration files in one version only and has
        /// no older one to upgrade from: NotAvailable.
        /// </summary>
        public static void UpgradeConfigurationDB(string filename, bool keepCopy)
        {
            throw new CSException(Error.NotAvailable);
        }
    }
}
