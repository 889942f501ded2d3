namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// A record of a lookup's list whatever its value's type: the stored value (Key) and the text
    /// shown for it (Text); see <see cref="Garvanex.Infrastructure.Extensions.LookupEntry{T}"/>.
    /// </summary>
    public interface ILookupEntry
    {
        object Key { get; }

        string Text { get; }
    }
}
