namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// A record of a lookup's list: the stored value (Key) and the text shown for it (Text); see
    /// <see cref="Garvanex.Controls.Helpers.LookupHelpers.FormatForLookupEntry"/>.
    /// </summary>
    public interface ILookupEntry
    {
        object Key { get; }

        string Text { get; }
    }

    /// <summary>
    /// A lookup record whose value is of type T.
    /// </summary>
    public class LookupEntry<T> : ILookupEntry<T>
    {
        public LookupEntry(T key, string text)
        {
            Key = key;
            Text = text;
        }

        public T Key { get; }

        public string Text { get; }

        object ILookupEntry.Key => Key;

        public override string ToString()
        {
            return Text;
        }
    }
}
