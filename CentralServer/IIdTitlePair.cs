namespace CentralServer
{
    /// <summary>
    /// An item the server names by a text id and a title (a digital contact, one of its modes).
    /// </summary>
    public interface IIdTitlePair
    {
        string Id { get; }

        string Title { get; }
    }
}
