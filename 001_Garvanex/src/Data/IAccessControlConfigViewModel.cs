using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// The settings of one kind of access control system in the configuration's editor: read from
    /// the configuration when the type is chosen, written into it on save.
    /// </summary>
    public interface IAccessControlConfigViewModel
    {
        void ReadConfig(AccessControlConfig resource);

        void SaveConfig(AccessControlConfig resource);
    }
}
