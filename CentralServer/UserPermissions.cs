using System;

namespace CentralServer
{
    /// <summary>
    /// What a user or user group may do with one resource; a permission combines these flags.
    /// </summary>
    [Flags]
    public enum UserPermissions
    {
        None = 0,
        View = 1 << 0,
        Control = 1 << 1,
        ViewArchive = 1 << 2,
        ExportArchive = 1 << 3,
    }
}
