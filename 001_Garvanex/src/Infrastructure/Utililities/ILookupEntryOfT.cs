namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// A lookup record whose value is typed, for view models that hold lists of typed entries.
    /// </summary>
    public interface ILookupEntry<out T> : ILookupEntry
    {
        new T Key { get; }
    }
}
