namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A value shown as a token of a token box.
    /// </summary>
    public class TokenItem
    {
        public string Value { get; set; }
    }
}
