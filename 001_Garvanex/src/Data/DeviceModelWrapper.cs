using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// A device model of the server's catalog, as the client lists and picks it: its id and title.
    /// </summary>
    public class DeviceModelWrapper : Resource
    {
        public DeviceModelWrapper(int id)
        {
            Id = id;
        }
    }
}
