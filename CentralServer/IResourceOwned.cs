namespace CentralServer
{
    /// <summary>
    /// An object that belongs to a resource (a user's profile, a resource's icon …) and is read
    /// together with it.
    /// </summary>
    public interface IResourceOwned : ICSObject
    {
        int ResourceId { get; }
    }
}
