namespace Garvanex.Data
{
    /// <summary>
    /// What a "create" action asks for: its tag tells which of a table's create actions ran.
    /// </summary>
    public class CsObjectCreationParameters
    {
        public object Tag { get; set; }
    }
}
