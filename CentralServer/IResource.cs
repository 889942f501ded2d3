namespace CentralServer
{
    /// <summary>
    /// A named object the server lists in folders: a server, a folder, a user, an event …
    /// </summary>
    public interface IResource : ICSObject
    {
        string Title { get; set; }

        /// <summary>
        /// The folder the resource sits in.
        /// </summary>
        int FolderId { get; set; }

        ResourceType Type { get; }
    }
}
