namespace Clt.Storage
{
    /// <summary>
    /// The kind of work of a storage's archive eraser, as the server writes it into its audit
    /// records; the client only shows its number or name.
    /// </summary>
    public enum EraserOperationType
    {
    }
}
