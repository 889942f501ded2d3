namespace CentralServer
{
    /// <summary>
    /// What an <see cref="UpdateRequestObject"/> does with its object.
    /// </summary>
    public enum RequestOperationType
    {
        Add = 1,
        Update = 2,
        Delete = 3,
    }
}
