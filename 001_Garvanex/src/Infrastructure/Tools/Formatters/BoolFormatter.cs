namespace Garvanex.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Shows true, false and null as the three given texts.
    /// </summary>
    public class BoolFormatter : DelegateFormatter<bool?>
    {
        public BoolFormatter(string trueText, string falseText, string nullText)
            : base(x => x == null ? nullText : x.Value ? trueText : falseText)
        {
        }
    }
}
