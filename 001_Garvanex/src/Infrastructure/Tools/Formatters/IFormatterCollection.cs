namespace Garvanex.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// The program's shared formatters (the shell's FormatterCollection); the controls reach them
    /// through UiGlobals.FormaterCollection.
    /// </summary>
    public interface IFormatterCollection
    {
        IFormatter HtmlToPlainTextFormatter { get; }

        IFormatter EnumDisplayNameFormatter { get; }
    }
}
